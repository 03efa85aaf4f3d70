// 入手できないメーカー製ライブラリ BrarovexSoftwareCore の代替
using System.Drawing;
using System.Windows.Forms;

namespace BrarovexSoftwareCore
{
    /// <summary>
    /// 画面部品の補助処理
    /// </summary>
    public static class JSKGUITool
    {
        /// <summary>
        /// キャレットを末尾に移動して表示位置も合わせる
        /// </summary>
        public static void MoveCaretLast(TextBox txt)
        {
            txt.SelectionStart = txt.Text.Length;
            txt.SelectionLength = 0;
            txt.ScrollToCaret();
        }

        /// <summary>
        /// 行ヘッダへ行番号（１から）を描画する
        /// </summary>
        public static void DataGridViewDrawLineNumber(object sender, DataGridViewCellPaintingEventArgs e, TextFormatFlags flags)
        {
            if (e.ColumnIndex >= 0 || e.RowIndex < 0)
            {
                return;
            }
            // 行番号は選択マークとエラーアイコンの間に描くため、入りきらない場合は行ヘッダを広げる
            DataGridView dgv = (DataGridView)sender;
            string lineNumber = (e.RowIndex + 1).ToString();
            int width = TextRenderer.MeasureText(lineNumber, e.CellStyle.Font).Width + 40;
            if (dgv.RowHeadersWidth < width)
            {
                dgv.RowHeadersWidth = width;
            }
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
            Rectangle r = e.CellBounds;
            r.Width -= 20;
            TextRenderer.DrawText(e.Graphics, lineNumber, e.CellStyle.Font, r, e.CellStyle.ForeColor, flags);
            e.Handled = true;
        }
    }
}
