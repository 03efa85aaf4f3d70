/*
 * Key search for one FormMain: it scans dvCsv1 rows downward for a SORT_KEY value containing the
 * typed text and moves DataGridView1's current cell there, keeping its column; without a match it
 * shows a message.
 */
using System;
using System.Windows.Forms;
using BrarovexSoftwareCore;

namespace CDiff
{
    public partial class FormSearch : JSKFormBase
    {
        private FormMain frmMain;

        public FormSearch(FormMain frmMain)
        {
            InitializeComponent();
            this.frmMain = frmMain;
        }

        /// <summary>
        /// 検索ボタン押下（現在行の次行から下方向にキーを部分一致で検索）
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            DataGridView grid = frmMain.DataGridView1;
            int column = grid.CurrentCell == null ? 0 : grid.CurrentCell.ColumnIndex;
            // Starting one row below the current cell lets repeated clicks step to later matches;
            // the scan does not wrap around, and an empty key matches the next row.
            int start = grid.CurrentCell == null ? 0 : grid.CurrentCell.RowIndex + 1;
            for (int row = start; row < frmMain.dvCsv1.Count; row++)
            {
                if (frmMain.dvCsv1[row][frmMain.SORT_KEY].ToString().Contains(txtKey.Text))
                {
                    // 比較ファイル２の表は FormMain のセル移動連動で追従する
                    grid.CurrentCell = grid[column, row];
                    return;
                }
            }
            JSKMsg.Info("「" + txtKey.Text + "」を含むキーは見つかりませんでした");
        }
    }
}
