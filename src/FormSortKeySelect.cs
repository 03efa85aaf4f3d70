/*
 * Column picker for the comparison: every column of the header table is listed in both check
 * lists, pre-checked when its name is in the matching earlier list, and after the dialog closes
 * SortKeyList and WithOutList return the checked names in list order.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BrarovexSoftwareCore;

namespace CDiff
{
    public partial class FormSortKeySelect : JSKFormBase
    {
        /// <summary>
        /// 比較キーとしてチェックされた列名
        /// </summary>
        public List<string> SortKeyList
        {
            // ToList builds a new list on each read.
            get { return lstSortKey.CheckedItems.Cast<string>().ToList(); }
        }

        /// <summary>
        /// 比較対象外としてチェックされた列名
        /// </summary>
        public List<string> WithOutList
        {
            get { return lstWithOut.CheckedItems.Cast<string>().ToList(); }
        }

        /// <summary>
        /// 比較ファイル１の列を一覧表示し、前回の選択をチェックする
        /// </summary>
        public FormSortKeySelect(DataTable header, List<string> sortKeyList, List<string> withOutList)
        {
            InitializeComponent();
            foreach (DataColumn col in header.Columns)
            {
                lstSortKey.Items.Add(col.ColumnName, sortKeyList.Contains(col.ColumnName));
                lstWithOut.Items.Add(col.ColumnName, withOutList.Contains(col.ColumnName));
            }
        }
    }
}
