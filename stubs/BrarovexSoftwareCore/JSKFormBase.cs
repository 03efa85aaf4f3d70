// 入手できないメーカー製ライブラリ BrarovexSoftwareCore の代替
using System.Windows.Forms;

namespace BrarovexSoftwareCore
{
    /// <summary>
    /// プログラムの各画面の基底フォーム
    /// </summary>
    public class JSKFormBase : Form
    {
    }
}
