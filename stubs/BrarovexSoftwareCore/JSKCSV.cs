// 入手できないメーカー製ライブラリ BrarovexSoftwareCore の代替
using System.Data;
using System.IO;
using System.Text;
using Microsoft.VisualBasic.FileIO;

namespace BrarovexSoftwareCore
{
    /// <summary>
    /// CSV・TSV読み込み
    /// </summary>
    public static class JSKCSV
    {
        /// <summary>
        /// CSV・TSVファイル（.tsv はタブ区切り）を文字列の DataTable に変換する
        /// </summary>
        /// <param name="headerOnly">true：列のみ読み込む</param>
        /// <param name="noHeader">true：列名を自動で付ける（両ファイルで同じ名前）</param>
        /// <param name="firstLineIsData">true：１行目もデータとして読み込む</param>
        /// <param name="header">列名に使うヘッダ（省略時は１行目から）</param>
        public static DataTable ConvertCsvToDataTable(string path, Encoding enc, bool headerOnly, bool noHeader, bool firstLineIsData = false, DataTable header = null)
        {
            DataTable dt = header != null ? header.Clone() : new DataTable();
            using (TextFieldParser parser = new TextFieldParser(path, enc))
            {
                parser.SetDelimiters(Path.GetExtension(path).ToLower() == ".tsv" ? "\t" : ",");
                parser.TrimWhiteSpace = false;
                string[] fields = parser.ReadFields();
                if (fields == null)
                {
                    return dt;
                }
                for (int i = 0; header == null && i < fields.Length; i++)
                {
                    dt.Columns.Add(noHeader ? "列" + (i + 1) : fields[i]);
                }
                if (headerOnly)
                {
                    return dt;
                }
                if (firstLineIsData)
                {
                    dt.Rows.Add(fields);
                }
                while (!parser.EndOfData)
                {
                    dt.Rows.Add(parser.ReadFields());
                }
            }
            return dt;
        }
    }
}
