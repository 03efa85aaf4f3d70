// 入手できないメーカー製ライブラリ BrarovexSoftwareCore の代替
using System.Reflection;
using System.Windows.Forms;

namespace BrarovexSoftwareCore.GUI
{
    /// <summary>
    /// バージョン情報画面
    /// </summary>
    public class FormVersionInfo : Form
    {
        /// <summary>
        /// プログラム名・バージョン・パスを表示する
        /// </summary>
        public FormVersionInfo(string exePath, Assembly asm)
        {
            AssemblyName name = asm.GetName();
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Label lblInfo = new Label { Dock = DockStyle.Fill, Padding = new Padding(12), Text =
                name.Name + "\nバージョン " + name.Version + "\n\n" + exePath };
            Text = "バージョン情報";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 140);
            Controls.Add(lblInfo);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
        }
    }
}
