/*
 * Compares two CSV or TSV files row by row and shows them side by side in two read-only grids.
 * Paths reach TextBox1 and TextBox2 from the command line, a file dialog or drag and drop.
 * btnRead_Click then detects each encoding, reads both headers and checks that they match, asks
 * for key and excluded columns, and reads both tables in full. CreateAllItem builds a key and a
 * combined row text for each row, GetNotExistsRecord pads missing rows, ChangeSort binds sorted
 * views, and CheckDiff colours differences. The tables, views, key and exclusion lists and the
 * diffColumnList flags are shared by these steps, and the grid-sync handlers are attached only
 * after a compare succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BrarovexSoftwareCore;
using System.Threading.Tasks;

namespace CDiff
{
    public partial class FormMain : JSKFormBase
    {
        /// <summary>
        /// Table for file 1 plus the three management columns; each compare replaces it with the
        /// table read at the taskReadCsv1 step, so any reference taken before a compare still
        /// points to the old table.
        /// </summary>
        public DataTable dtCsv1 = new DataTable();
        public DataTable dtCsv2 = new DataTable();
        /// <summary>
        /// Set to dtCsv1.DefaultView in ChangeSort and sorted by SORT_KEY; row indexes used by
        /// CheckDiff and the jump buttons are positions in this view, which match the grid's row
        /// order.
        /// </summary>
        public DataView dvCsv1 = new DataView();
        public DataView dvCsv2 = new DataView();
        /// <summary>
        /// Resource text used at once as DataTable column name, grid column name and header, sort
        /// expression and Select filter column, so all of these must agree on the same string.
        /// </summary>
        public string SORT_KEY = CDiff.Properties.Resources.key;
        /// <summary>
        /// Column holding 該当行無し for padding rows, 差異有り for differing rows, and nothing for rows
        /// that match.
        /// </summary>
        private string DIFF_STATUS = CDiff.Properties.Resources.diff_status;
        /// <summary>
        /// Column holding the length-prefixed join of every non-excluded value; whole-row equality
        /// is decided by comparing this text alone.
        /// </summary>
        private string ALL_ROW_DATA = CDiff.Properties.Resources.all_row_data;
        /// <summary>
        /// Header of file 1 joined with commas at the last compare; a different header resets the
        /// key and exclusion lists, and it is emptied on cancel so the next compare resets them
        /// too.
        /// </summary>
        private string beforeHeader;
        /// <summary>
        /// Loaded once at form load; stays null when the icon file is missing, and
        /// PaintHeader_ErrorIcon then draws nothing.
        /// </summary>
        private System.Drawing.Bitmap headerErrorIcon;
        /// <summary>
        /// Only the most recently opened search window; FormMain_SizeChanged minimises and restores
        /// it with this form.
        /// </summary>
        private FormSearch frmSearch;
        private const string ERROR_ICON = "ErrorIcon.png";
        /// <summary>
        /// Status text for padding rows; CheckDiff and the jump buttons recognise padding rows by
        /// comparing against this value.
        /// </summary>
        private string 該当行無し = CDiff.Properties.Resources.no_line;
        private string 差異有り = CDiff.Properties.Resources.diff_exists_short;
        /// <summary>
        /// Column names that form the row key; reset to file 1's first column whenever the header
        /// changes, otherwise replaced by the dialog's result.
        /// </summary>
        private List<string> SortKeyList = new List<string>();
        /// <summary>
        /// Columns left out of ALL_ROW_DATA and of cell-by-cell colouring; cleared when the header
        /// changes.
        /// </summary>
        public List<string> WithOutList = new List<string>();
        /// <summary>
        /// Maps grid header text to whether any data cell in that column differed; rebuilt by every
        /// CheckDiff and read when header cells are painted.
        /// </summary>
        private Dictionary<string, bool> diffColumnList = new Dictionary<string, bool>();

        /// <summary>
        /// Only builds the designer controls; grids, drag and drop and command-line files are set
        /// up in FormMain_Load.
        /// </summary>
        public FormMain()
        {
            //この呼び出しはデザイナで必要です。
            InitializeComponent();
        }

        /// <summary>
        /// フォームロード
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Any failure during setup is shown as a message and the form stays open.
            try
            {
                // Besides emptying the grids, this disables the jump buttons and search menu and
                // detaches the CurrentCellChanged handlers the designer attached, so no sync
                // handler runs until a compare finishes.
                ClearDataGridView();
                EnableDragAndDrop();
                // DoubleBufferdプロパティをTrueにしてチラつき防止
                typeof(DataGridView).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance |
                    System.Reflection.BindingFlags.NonPublic).SetValue(DataGridView1, true, null);
                // DoubleBuffered is a protected member of Control, so it can only be set from
                // outside the grid class through reflection with the NonPublic flag.
                typeof(DataGridView).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance |
                    System.Reflection.BindingFlags.NonPublic).SetValue(DataGridView2, true, null);
                // ヘッダに差異アイコンがある場合は読込
                string iconPath = Path.Combine(Application.StartupPath, ERROR_ICON);
                // A missing icon is only reported; loading continues and headers are painted
                // without icons.
                if (!File.Exists(iconPath))
                {
                    JSKMsg.Err(iconPath + "ファイルが存在しません");
                }
                else
                {
                    // The bitmap is kept for the life of the form and drawn into header cells by
                    // PaintHeader_ErrorIcon.
                    headerErrorIcon = new System.Drawing.Bitmap(iconPath);
                }

                // プログラム起動時に左右ファイルを指定し、###.csv ###.csvの状況にする時
                bool file1SetOK = false;
                bool file2SetOK = false;
                string[] cmds = Environment.GetCommandLineArgs(); // 第１引数はプログラムパス、第２～３引数はファイルパス
                string extension;
                // プログラム起動時にコマンド引数で左側ファイルを指定
                if (cmds.Length > 1 && File.Exists(cmds[1]))
                {
                    // Lower-casing makes the check case-insensitive, so "DATA.CSV" gives ".csv"
                    // and is accepted; any other extension is ignored without a message.
                    extension = Path.GetExtension(cmds[1]).ToLower();
                    if (extension == ".csv" || extension == ".tsv")
                    {
                        TextBox1.Text = cmds[1];
                        JSKGUITool.MoveCaretLast(TextBox1);
                        file1SetOK = true;
                    }
                }
                // プログラム起動時にコマンド引数で右側ファイルを指定
                if (cmds.Length > 2 && File.Exists(cmds[2]))
                {
                    // Same check as for the left file; the third argument is used only if it names
                    // an existing file.
                    extension = Path.GetExtension(cmds[2]).ToLower();
                    if (extension == ".csv" || extension == ".tsv")
                    {
                        TextBox2.Text = cmds[2];
                        JSKGUITool.MoveCaretLast(TextBox2);
                        file2SetOK = true;
                    }
                }
                // コマンド引数に入力されたファイルを読み込む
                if (file1SetOK && file2SetOK)
                {
                    // The compare starts automatically only when both arguments were accepted;
                    // with one valid argument only that box is filled.
                    btnRead.PerformClick();
                }
            }
            catch (Exception ex)
            {
                // Errors from the command-line compare are handled inside btnRead_Click, so this
                // catch covers only setup steps.
                JSKMsg.Err("フォームロード時にエラー発生", ex);
            }
        }

        /// <summary>
        /// ファイルドラッグアンドドロップを有効にする
        /// </summary>
        private void EnableDragAndDrop()
        {
            // The same two handlers serve both text boxes and both grids; FileName_DragDrop uses
            // the sender to decide which side receives the path.
            TextBox1.DragEnter += new DragEventHandler(FileName_DragEnter);
            TextBox2.DragEnter += new DragEventHandler(FileName_DragEnter);
            TextBox1.DragDrop += new DragEventHandler(FileName_DragDrop);
            TextBox2.DragDrop += new DragEventHandler(FileName_DragDrop);
            DataGridView1.DragEnter += new DragEventHandler(FileName_DragEnter);
            DataGridView2.DragEnter += new DragEventHandler(FileName_DragEnter);
            DataGridView1.DragDrop += new DragEventHandler(FileName_DragDrop);
            DataGridView2.DragDrop += new DragEventHandler(FileName_DragDrop);
        }

        /// <summary>
        /// ファイル選択（比較先１）
        /// </summary>
        private void btnCsvSelect1_Click(object sender, System.EventArgs e)
        {
            SelectCSVFile(TextBox1);
        }

        /// <summary>
        /// ファイル選択（比較先２）
        /// </summary>
        private void btnCsvSelect2_Click(object sender, System.EventArgs e)
        {
            SelectCSVFile(TextBox2);
        }

        /// <summary>
        /// Writes the chosen path into the given text box; cancelling the dialog leaves the text as
        /// it was.
        /// </summary>
        private void SelectCSVFile(TextBox txt)
        {
            // ダイアログのインスタンスを生成
            OpenFileDialog ofd = new OpenFileDialog();

            // [ファイルの種類] に表示される選択肢の指定
            // 「.csv」と「.TSV」のみ表示させる場合
            ofd.Filter = "CSV、TSVファイル(*.csv;*.tsv)|*.csv;*.tsv|すべてのファイル(*.*)|*.*";

            // タイトルを設定
            ofd.Title = "CSV、TSVファイルを選択してください";

            // ダイアログボックスを閉じる前に現在のディレクトリを復元
            ofd.RestoreDirectory = true;

            //テキストに入力ずみのパスが入っている場合は、そのパスを元に初期ディレクトリ作成
            if (txt.Text != "")
            {
                // A path already typed seeds the dialog's starting folder, but only when that
                // folder exists; otherwise the dialog keeps its own default.
                string dir = Path.GetDirectoryName(txt.Text);
                if (Directory.Exists(dir))
                {
                    ofd.InitialDirectory = dir;
                }
            }

            // ダイアログを表示する
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Only the path is set here; reading starts when the compare button is pressed.
                txt.Text = ofd.FileName;
                JSKGUITool.MoveCaretLast(txt);
            }
        }

        /// <summary>
        /// ファイルドラッグアンドドロップでダイアログでOpen,Save時サポート
        /// </summary>
        private void FileName_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get the Copy effect; any other data keeps the effect at None, so
            // dropping it is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }
        /// <summary>
        /// ファイルドラッグアンドドロップでダイアログでOpen,Save時サポート
        /// </summary>
        private void FileName_DragDrop(object sender, DragEventArgs e)
        {
            //ドラッグアンドドロップされたファイル名をコントロールに設定する
            string[] FileName = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            // An empty drop returns before anything is cleared, so the current comparison stays on
            // screen.
            if (FileName.Length == 0)
            {
                return;
            }

            //２ファイルドラッグ＆ドロップの場合は２ファイルを同時入力可能に
            ClearDataGridView();
            // Exactly two files fill both sides in drop order, whichever control received them;
            // three or more files put only the first one on the receiving side.
            if (FileName.Length == 2)
            {
                TextBox1.Text = FileName[0];
                JSKGUITool.MoveCaretLast(TextBox1);
                TextBox2.Text = FileName[1];
                JSKGUITool.MoveCaretLast(TextBox2);
            }
            else
            {
                // TextBox1 is the fallback, so a sender that is none of the four controls fills
                // the left side.
                TextBox formtxt = TextBox1;
                if (sender == TextBox1 || sender == DataGridView1)
                {
                    formtxt = TextBox1;
                }
                else if (sender == TextBox2 || sender == DataGridView2)
                {
                    formtxt = TextBox2;
                }
                formtxt.Text = FileName[0];
                JSKGUITool.MoveCaretLast(formtxt);
            }
        }

        /// <summary>
        /// 差異箇所クリアと対象ファイルの行列をクリア
        /// </summary>
        private void ClearDataGridView()
        {
            //１行目の差異のみ出力中に「次差異」押下すると予期せぬ動作が起きる可能性があるため
            btnNext.Enabled = false;
            // The buttons are enabled again only when a compare finds differences.
            btnPrev.Enabled = false;
            MenuKeySearch.Enabled = false;

            //連動中を示すイベントハンドラを削除する
            DataGridView1.Scroll -= new ScrollEventHandler(DataGridView1_Scroll);
            DataGridView2.Scroll -= new ScrollEventHandler(DataGridView2_Scroll);
            // Removing a delegate that is not attached does nothing, so this method is safe to
            // call before any compare; removing here keeps a single subscription when the compare
            // re-adds the handlers.
            DataGridView1.ColumnWidthChanged -= new DataGridViewColumnEventHandler(DataGridView1_ColumnWidthChanged);
            DataGridView2.ColumnWidthChanged -= new DataGridViewColumnEventHandler(DataGridView2_ColumnWidthChanged);
            //行と列の幅を同期するためのイベントハンドラを削除する
            DataGridView1.RowHeightChanged -= new DataGridViewRowEventHandler(DataGridView1_RowHeightChanged);
            DataGridView2.RowHeightChanged -= new DataGridViewRowEventHandler(DataGridView2_RowHeightChanged);
            //セル移動を連動させるイベントハンドラを削除する
            DataGridView1.CurrentCellChanged -= new EventHandler(DataGridView1_CurrentCellChanged);
            // These are detached before the grids are emptied below, so handlers that read the
            // other grid's CurrentCell do not run while rows and columns are being removed.
            DataGridView2.CurrentCellChanged -= new EventHandler(DataGridView2_CurrentCellChanged);

            // Table columns are kept, but grid columns are removed so ChangeSort can add its three
            // named columns again without duplicates.
            dtCsv1.Rows.Clear();
            DataGridView1.Columns.Clear();
            dtCsv2.Rows.Clear();
            DataGridView2.Columns.Clear();

            // The labels are refilled with encoding names only when a compare completes.
            statusLabel1.Text = "";
            statusLabel2.Text = "";
        }

        /// <summary>
        /// 比較ボタン押下
        /// </summary>
        private async void btnRead_Click(object sender, EventArgs e)
        {
            // The awaits hand control back to the message loop, so the form keeps repainting while
            // files are read; every error inside ends in the catch below and the finally always
            // restores the controls.
            try
            {
                // Shown before the file checks; the finally hides it again even on the early
                // return.
                this.progressBar1.Show();
                // Stops on a missing file or when both boxes hold the same path, before anything
                // is cleared.
                if (!CheckFileExists())
                {
                    return;
                }

                //比較対象のファイルが少ない場合はそれほど待たないためマウスをウェイトに
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                this.SuspendLayout();
                DataGridView1.SuspendLayout();
                DataGridView2.SuspendLayout();
                // Disabling the button prevents a second compare from starting while the awaits
                // below yield; the finally re-enables it.
                btnRead.Enabled = false;
                ClearDataGridView();

                // showDebug pumps messages, so the status text is painted before the long steps
                // begin.
                showDebug(CDiff.Properties.Resources.get_char_code);
                Encoding enc1 = null;
                Encoding enc2 = null;
                // Both encodings are detected at the same time on pool threads and handed back
                // through the captured variables.
                Task taskEncode1 = Task.Run(() =>
                {
                    enc1 = JSKFile.GetEncode(TextBox1.Text);
                });
                Task taskEncode2 = Task.Run(() =>
                {
                    enc2 = JSKFile.GetEncode(TextBox2.Text);
                });
                await taskEncode1;
                await taskEncode2;
                // A null encoding means detection gave no result; the user is warned and Shift-JIS
                // from JSKConst is used instead.
                if (enc1 == null)
                {
                    JSKMsg.Warn(lblFile1.Text + CDiff.Properties.Resources.no_char_code_judges);
                    enc1 = JSKConst.ENCODE_SJIS;
                }
                if (enc2 == null)
                {
                    JSKMsg.Warn(lblFile2.Text + CDiff.Properties.Resources.no_char_code_judges);
                    enc2 = JSKConst.ENCODE_SJIS;
                }
                DataTable dtCsvHeader1 = null;
                DataTable dtCsvHeader2 = null;
                // ヘッダ読み込みスレッド開始
                showDebug("ヘッダ名取得中・・・");
                // This read serves only for its column names and as the column template for file
                // 2; the full rows are read later.
                Task taskCSVHeader1 = Task.Run(() =>
                {
                    dtCsvHeader1 = JSKCSV.ConvertCsvToDataTable(TextBox1.Text, enc1, true, chkNoHeader.Checked);
                });
                Task taskCSVHeader2 = Task.Run(() =>
                {
                    dtCsvHeader2 = JSKCSV.ConvertCsvToDataTable(TextBox2.Text, enc2, true, chkNoHeader.Checked);
                });
                // ヘッダ読み込みスレッド待機
                await taskCSVHeader1;
                await taskCSVHeader2;
                // ヘッダ一致チェック
                string strHeader1 = "";
                // Column names are joined with commas and the last comma removed, so columns A, B
                // and C give "A,B,C".
                for (int i = 0; i < dtCsvHeader1.Columns.Count; i++)
                {
                    strHeader1 += dtCsvHeader1.Columns[i].ColumnName + ",";
                }
                strHeader1 = strHeader1.Substring(0, strHeader1.Length - 1); // 最後のカンマを除去
                string strHeader2 = "";
                for (int i = 0; i < dtCsvHeader2.Columns.Count; i++)
                {
                    strHeader2 += dtCsvHeader2.Columns[i].ColumnName + ",";
                }
                strHeader2 = strHeader2.Substring(0, strHeader2.Length - 1); // 最後のカンマを除去
                // ヘッダ不一致なら終了
                if (strHeader1 != strHeader2)
                {
                    // Different column counts end the compare; equal counts with different names
                    // only ask whether to go on with file 1's names.
                    if (dtCsvHeader1.Columns.Count != dtCsvHeader2.Columns.Count)
                    {
                        JSKMsg.Err("ヘッダ数が一致しないため比較できません" + Environment.NewLine + Environment.NewLine +
                            "ヘッダ名１：" + strHeader1 + Environment.NewLine + Environment.NewLine +
                            "ヘッダ名２：" + strHeader2);
                        return;
                    }
                    else
                    {
                        if (JSKMsg.Question("ヘッダ名が一致しません。比較ファイル１で指定されたファイルのヘッダ名を利用して比較を継続しますか？" + Environment.NewLine + Environment.NewLine +
                            "ヘッダ名１：" + strHeader1 + Environment.NewLine + Environment.NewLine +
                            "ヘッダ名２：" + strHeader2, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                }

                showDebug("ヘッダ変更チェック中・・・");
                // Comparing files with the same header again keeps the earlier key and exclusion
                // choices; a new header resets the key to the first column and clears the
                // exclusions.
                if (strHeader1 != beforeHeader)
                {
                    beforeHeader = strHeader1; // 再比較時にも選択した条件を残す
                    SortKeyList.Clear();
                    SortKeyList.Add(dtCsvHeader1.Columns[0].ColumnName); //両方で存在するカラム数が違うとできないから
                    WithOutList.Clear();
                }

                // The full reads start here and run while the user is in the key dialog, which
                // hides most of the read time.
                Task taskReadCsv1 = Task.Run(() =>
                {
                    dtCsv1 = JSKCSV.ConvertCsvToDataTable(TextBox1.Text, enc1, false, chkNoHeader.Checked, chkNoHeader.Checked);
                    dtCsv1.Columns.Add(SORT_KEY);
                    dtCsv1.Columns.Add(DIFF_STATUS);
                    dtCsv1.Columns.Add(ALL_ROW_DATA);
                });
                Task taskReadCsv2 = Task.Run(() =>
                {
                    // 比較対象比較ここで行齟齬の穴うめ処理を行うので、ファイル１を指定して読む
                    dtCsv2 = JSKCSV.ConvertCsvToDataTable(TextBox2.Text, enc2, false, chkNoHeader.Checked, chkNoHeader.Checked, dtCsvHeader1);
                    dtCsv2.Columns.Add(SORT_KEY);
                    dtCsv2.Columns.Add(DIFF_STATUS);
                    dtCsv2.Columns.Add(ALL_ROW_DATA);
                });

                // The marquee bar is hidden while the modal dialog is shown and shown again once
                // the dialog returns OK.
                progressBar1.Hide();
                // ソートキー選択ダイアログ出力
                using (FormSortKeySelect frmSortKeySelect = new FormSortKeySelect(dtCsvHeader1, SortKeyList, WithOutList))
                {
                    //OK以外の場合は終了
                    if (frmSortKeySelect.ShowDialog() != DialogResult.OK)
                    {
                        // Emptying beforeHeader makes the next compare reset the key and exclusion
                        // lists.
                        beforeHeader = ""; // キャンセル時は比較設定のクリアを行う
                        // The reads are awaited so that they do not change the tables during the
                        // next compare, and so that their errors are shown.
                        await Task.WhenAll(taskReadCsv1, taskReadCsv2);
                        return;
                    }
                    // The dialog's lists become the new selections and are kept for the next
                    // compare of files with the same header.
                    SortKeyList = frmSortKeySelect.SortKeyList;
                    WithOutList = frmSortKeySelect.WithOutList;
                }
                // From here on no more user input is asked for until the final message.
                progressBar1.Show();

                showDebug(CDiff.Properties.Resources.all_read_file);
                // Timing starts after the dialog closes, so the reported time leaves out the time
                // spent choosing keys.
                System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();

                //文字列情報のみ抽出して取り出す
                string[] columnNames = new string[dtCsvHeader1.Columns.Count];
                for (int i = 0; i < columnNames.Length; i++)
                {
                    columnNames[i] = dtCsvHeader1.Columns[i].ColumnName;
                }

                // File 1's row building starts as soon as its read finishes, overlapping with the
                // rest of file 2's read.
                await taskReadCsv1;
                Task<DataTable> taskAddAllItem1 = CreateAllItem(dtCsv1, columnNames);
                await taskReadCsv2;
                Task<DataTable> taskAddAllItem2 = CreateAllItem(dtCsv2, columnNames);

                // Both tables must be fully built before ChangeSort, because padding and sorting
                // use the SORT_KEY values written here.
                await taskAddAllItem1;
                await taskAddAllItem2;

                // ソートキーの列・データをテーブルに表示、ソート文字変更を行う
                ChangeSort();

                // 差異箇所のフォントカラー変更を行う
                showDebug(CDiff.Properties.Resources.diffing);
                //１列目はDiffの有無、全項目row格納は非表示
                DataGridView1.Columns[ALL_ROW_DATA].Visible = false;
                // The combined row text serves only for comparison and is hidden in both grids.
                DataGridView2.Columns[ALL_ROW_DATA].Visible = false;
                long diffCount;
                // Must run after ChangeSort, because it walks the sorted views and the grid rows
                // by index and these exist only once the tables are bound.
                bool diffExists = CheckDiff(out diffCount);
                foreach (DataGridViewColumn col1 in DataGridView1.Columns)
                {
                    // With header-click sorting turned off, one grid cannot be reordered on its
                    // own, which would break the index pairing that colouring and the jump buttons
                    // rely on.
                    col1.SortMode = DataGridViewColumnSortMode.NotSortable;
                    // タイトル以外はテキストを折り返し表示させる
                    col1.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                }
                foreach (DataGridViewColumn col2 in DataGridView2.Columns)
                {
                    col2.SortMode = DataGridViewColumnSortMode.NotSortable;
                    // タイトル以外はテキストを折り返し表示させる
                    col2.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                }

                //連動させるイベントハンドラを追加する
                //行と列をドラッグして幅を変更した時に発生するイベント
                DataGridView1.Scroll += new ScrollEventHandler(DataGridView1_Scroll);
                // Attached only now that both grids hold the same number of rows and columns,
                // because the sync handlers pair rows and columns by index.
                DataGridView2.Scroll += new ScrollEventHandler(DataGridView2_Scroll);
                //行と列をドラッグして幅を変更した時に発生するイベント
                DataGridView1.ColumnWidthChanged += new DataGridViewColumnEventHandler(DataGridView1_ColumnWidthChanged);
                DataGridView2.ColumnWidthChanged += new DataGridViewColumnEventHandler(DataGridView2_ColumnWidthChanged);
                DataGridView1.RowHeightChanged += new DataGridViewRowEventHandler(DataGridView1_RowHeightChanged);
                DataGridView2.RowHeightChanged += new DataGridViewRowEventHandler(DataGridView2_RowHeightChanged);
                //セルの移動を連動させるイベントハンドラを追加する
                DataGridView1.CurrentCellChanged += new EventHandler(DataGridView1_CurrentCellChanged);
                // The current-cell handlers were detached in ClearDataGridView and are attached
                // again only here.
                DataGridView2.CurrentCellChanged += new EventHandler(DataGridView2_CurrentCellChanged);

                if (diffExists)
                {
                    // With no differences the jump buttons stay disabled, as ClearDataGridView
                    // left them.
                    btnNext.Enabled = true;
                    btnPrev.Enabled = true;
                }

                // The three management columns were added first, so freezing the status column
                // also keeps the key column to its left in view while scrolling sideways.
                DataGridView1.Columns[DIFF_STATUS].Frozen = DataGridView2.Columns[DIFF_STATUS].Frozen = true;
                // The wider divider marks the border between the frozen columns and the scrolling
                // data.
                DataGridView1.Columns[DIFF_STATUS].DividerWidth = DataGridView2.Columns[DIFF_STATUS].DividerWidth = 2;

                // EncodingName shows the encoding actually used, including the Shift-JIS fallback.
                statusLabel1.Text = CDiff.Properties.Resources.file1_char_code + enc1.EncodingName;
                statusLabel2.Text = CDiff.Properties.Resources.file2_char_code + enc2.EncodingName;
                // Search is enabled even when no differences were found.
                MenuKeySearch.Enabled = true;

                sw.Stop();
                // Elapsed milliseconds become a TimeSpan printed with the constant format, so
                // 65250 ms shows as 00:01:05.2500000.
                TimeSpan ts = new TimeSpan(0, 0, 0, 0, (int)sw.ElapsedMilliseconds);
                showDebug(CDiff.Properties.Resources.read_all_time + ts.ToString("c"));
                this.progressBar1.Hide();
                // With differences the message adds the count, for example the diff_exists text
                // followed by "3行".
                JSKMsg.Info(CDiff.Properties.Resources.read_success + (diffExists ? string.Format("{0} {1}行", CDiff.Properties.Resources.diff_exists, diffCount) : CDiff.Properties.Resources.diff_not_exists));
            }
            catch (Exception ex)
            {
                // Errors from CheckDiff reach this catch wrapped in their own message.
                JSKMsg.Err("読み込みボタン押下時にエラー発生", ex);
            }
            finally
            {
                //最後にGCを強制
                System.GC.Collect();
                // The finally also runs on the early returns, so the button, label, cursor and bar
                // are always restored.
                this.btnRead.Enabled = true;
                this.lblDebug.Hide();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                // Pairs with the SuspendLayout calls made before the grids were cleared.
                DataGridView1.ResumeLayout();
                DataGridView2.ResumeLayout();
                this.ResumeLayout();
                this.progressBar1.Hide();
            }
        }

        /// <summary>
        /// ファイル存在チェック
        /// </summary>
        private bool CheckFileExists()
        {
            // The checks run in order and stop at the first failure, showing one message per
            // problem.
            if (JSKFile.FileExists(TextBox1.Text) == false)
            {
                JSKMsg.Err(CDiff.Properties.Resources.file1_not_exists);
                return false;
            }
            if (JSKFile.FileExists(TextBox2.Text) == false)
            {
                JSKMsg.Err(CDiff.Properties.Resources.file2_not_exists);
                return false;
            }
            // Paths are compared as exact text, so two spellings of one file differing in letter
            // case count as different paths.
            if (TextBox1.Text == TextBox2.Text)
            {
                JSKMsg.Err(CDiff.Properties.Resources.file1_and_file2_same);
                return false;
            }
            return true;
        }

        /// <summary>
        /// ソートキーの列データ表示とソート対象に変更する
        /// </summary>
        private void ChangeSort()
        {
            // Padding first makes each key appear equally often in both tables, so after sorting
            // on the key the two grids line up row for row; if key K appears three times in file 1
            // and once in file 2, two blank K rows are added to file 2.
            GetNotExistsRecord();

            DataGridView1.SuspendLayout();
            DataGridView2.SuspendLayout();
            // 列の幅の自動調整と列のヘッダー・行の高さと列のヘッダーの高さを変更禁止にして処理速度向上
            DataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            DataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            DataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            DataGridView2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            DataGridView2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            DataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            // ソートキー列名追加
            DataGridViewTextBoxColumn txtColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            // Name, header text and data property all equal the resource text, so
            // Columns[SORT_KEY] finds this column and binding fills it instead of generating a
            // second one.
            txtColumn1.HeaderText = SORT_KEY;
            txtColumn1.Name = txtColumn1.HeaderText;
            txtColumn1.DataPropertyName = txtColumn1.Name;
            DataGridViewTextBoxColumn txtColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            txtColumn2.HeaderText = SORT_KEY;
            txtColumn2.Name = txtColumn2.HeaderText;
            txtColumn2.DataPropertyName = txtColumn2.Name;
            //差異状況列名追加
            DataGridViewTextBoxColumn txtColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            txtColumn3.HeaderText = DIFF_STATUS;
            txtColumn3.Name = txtColumn3.HeaderText;
            txtColumn3.Width = 75; // 40だと例えば３など１桁の時見えない
            txtColumn3.DataPropertyName = txtColumn3.Name;
            DataGridViewTextBoxColumn txtColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            txtColumn4.HeaderText = DIFF_STATUS;
            txtColumn4.Name = txtColumn4.HeaderText;
            txtColumn4.Width = 75; // 40だと例えば３など１桁の時見えない
            txtColumn4.DataPropertyName = txtColumn4.Name;
            //比較用行列名追加
            DataGridViewTextBoxColumn txtColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            txtColumn5.HeaderText = ALL_ROW_DATA;
            txtColumn5.Name = txtColumn5.HeaderText;
            txtColumn5.DataPropertyName = txtColumn5.Name;
            DataGridViewTextBoxColumn txtColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            txtColumn6.HeaderText = ALL_ROW_DATA;
            txtColumn6.Name = txtColumn6.HeaderText;
            txtColumn6.DataPropertyName = txtColumn6.Name;

            // These three columns are added before binding, so they come first in both grids and
            // the data columns follow.
            DataGridView1.Columns.AddRange(new DataGridViewColumn[] { txtColumn1, txtColumn3, txtColumn5 });
            DataGridView2.Columns.AddRange(new DataGridViewColumn[] { txtColumn2, txtColumn4, txtColumn6 });

            // Each view is the table's DefaultView, so the Sort set through the DataSource cast
            // below applies to dvCsv1 and dvCsv2 as well.
            dvCsv1 = dtCsv1.DefaultView;
            dvCsv2 = dtCsv2.DefaultView;
            DataGridView1.DataSource = dvCsv1;
            DataGridView2.DataSource = dvCsv2;

            ((DataView)DataGridView1.DataSource).Sort = SORT_KEY;
            ((DataView)DataGridView2.DataSource).Sort = SORT_KEY;

            // Sorting is on the key as text, since the added column is a string column: "10" comes
            // before "9".
            DataGridView1.ResumeLayout();
            DataGridView2.ResumeLayout();
        }

        /// <summary>
        /// 全ての行の文字列情報を作成するスレッド処理
        /// </summary>
        private async Task<DataTable> CreateAllItem(DataTable dt, string[] columnNames)
        {
            // The whole loop runs on a pool thread and returns the same table it was given, now
            // holding its key and combined text values.
            return await Task.Run(() =>
            {
                StringBuilder allsb = new StringBuilder(10000);
                StringBuilder sortkeysb = new StringBuilder(10000);

                // Load mode suspends notifications and index upkeep during the bulk writes;
                // EndLoadData turns them back on.
                dt.BeginLoadData();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Both builders are reused for every row, so their lengths are reset at the
                    // start of each row.
                    sortkeysb.Length = 0;
                    allsb.Length = 0;

                    dt.Rows[i].BeginEdit();
                    foreach (string colname in columnNames)
                    {
                        //ソートキー除外チェックONがつたいるものは除外
                        if (!WithOutList.Contains(colname))
                        {
                            // Each value is written after its length, so "ab"+"c" and "a"+"bc"
                            // give different combined texts.
                            string value = dt.Rows[i][colname].ToString();
                            allsb.Append(value.Length).Append(':').Append(value);
                        }
                        //ソートキー列分のみ順番にキー作成
                        if (SortKeyList.Contains(colname))
                        {
                            // Key parts are taken only from the columns in SortKeyList; excluded
                            // columns may still be part of the key.
                            sortkeysb.Append(dt.Rows[i][colname].ToString() + ",");
                        }
                    }
                    // The key is the selected column values joined with commas in column order,
                    // not in the order of SortKeyList. Example: key columns B and A with values
                    // "x" and "y" give "y,x". Only the last comma is removed.
                    dt.Rows[i][SORT_KEY] = sortkeysb.ToString(0, Math.Max(sortkeysb.Length - 1, 0));
                    // Values "ab" and "" give "2:ab0:"; when no key column is chosen, Math.Max
                    // above keeps the key as an empty string.
                    dt.Rows[i][ALL_ROW_DATA] = allsb.ToString();
                    dt.Rows[i].EndEdit();
                    //一定数ごとにGCを強制
                    if (i % 50000 == 0)
                    {
                        // Runs at rows 0, 50000, 100000 and so on.
                        System.GC.Collect();
                    }
                }
                dt.EndLoadData();

                JSKTool.ObjectDestroy(allsb);
                JSKTool.ObjectDestroy(sortkeysb);

                // The caller awaits this task and takes no separate copy, so later steps keep
                // using dtCsv1 and dtCsv2.
                return dt;
            });
        }

        /// <summary>
        /// 行齟齬の穴うめ処理
        /// </summary>
        private void GetNotExistsRecord()
        {
            // Two passes add blank rows: the first gives file 2 the extra rows of keys that occur
            // more often in file 1, the second does the reverse.
            dtCsv1.BeginLoadData();
            dtCsv2.BeginLoadData();

            //==========================================================================================

            showDebug("未存在行抽出中（比較ファイル１→２）・・・");
            // The Select calls below look rows up by exact key text in each table.
            dtCsv2.DefaultView.Sort = SORT_KEY;
            string beforeKey = "";
            for (int i = 0; i < dtCsv1.Rows.Count; i++)
            {
                string currentKey = dtCsv1.Rows[i][SORT_KEY].ToString();
                // Rows are taken in file order, not sorted order, so one key can come round again;
                // by then its counts are equal and nothing more is added.
                if (beforeKey != currentKey) // キー切り替わりのみ処理
                {
                    beforeKey = currentKey;
                    // Doubling single quotes keeps a key such as it's a valid filter literal:
                    // 'it''s'.
                    DataRow[] dr2 = dtCsv2.Select(SORT_KEY + " = '" + currentKey.Replace("'", "''") + "' ");
                    DataRow[] dr1 = dtCsv1.Select(SORT_KEY + " = '" + currentKey.Replace("'", "''") + "' ");
                    //クエリの対象の行数が違う場合は齟齬があるため不足行をブランクで追加する
                    if (dr1.Length != dr2.Length)
                    {
                        // The loop runs only when file 1 has more rows for the key; for 3 against
                        // 1 it adds 2.
                        for (int j = 0; j < (dr1.Length - dr2.Length); j++)
                        {
                            // A padding row carries only the key and the status, so its
                            // ALL_ROW_DATA stays empty and differs from a real row's text unless
                            // every column is excluded.
                            DataRow drAdd = dtCsv2.NewRow();
                            drAdd.BeginEdit();
                            drAdd[SORT_KEY] = currentKey;
                            drAdd[DIFF_STATUS] = 該当行無し;
                            drAdd.EndEdit();
                            dtCsv2.Rows.Add(drAdd);
                        }
                    }
                }
            }
            //==========================================================================================

            //==========================================================================================
            showDebug("未存在行抽出中（比較ファイル２→１）・・・");
            dtCsv1.DefaultView.Sort = SORT_KEY;
            beforeKey = "";
            for (int i = 0; i < dtCsv2.Rows.Count; i++)
            {
                string currentKey = dtCsv2.Rows[i][SORT_KEY].ToString();
                if (beforeKey != currentKey) // キー切り替わりのみ処理
                {
                    beforeKey = currentKey;
                    DataRow[] dr1 = dtCsv1.Select(SORT_KEY + " = '" + currentKey.Replace("'", "''") + "' ");
                    DataRow[] dr2 = dtCsv2.Select(SORT_KEY + " = '" + currentKey.Replace("'", "''") + "' ");
                    //クエリの対象の行数が違う場合は齟齬があるため不足行をブランクで追加する
                    if (dr1.Length != dr2.Length)
                    {
                        // Rows added by the first pass are already matched, so here only keys with
                        // more rows in file 2 add padding to file 1.
                        for (int j = 0; j < (dr2.Length - dr1.Length); j++)
                        {
                            DataRow drAdd = dtCsv1.NewRow();
                            drAdd.BeginEdit();
                            drAdd[SORT_KEY] = currentKey;
                            drAdd[DIFF_STATUS] = 該当行無し;
                            drAdd.EndEdit();
                            dtCsv1.Rows.Add(drAdd);
                        }
                    }
                }
            }
            //==========================================================================================

            dtCsv1.EndLoadData();
            dtCsv2.EndLoadData();
        }

        /// <summary>
        /// 差異箇所のフォントカラー変更を行う
        /// </summary>
        private bool CheckDiff(out long diffCount)
        {
            // Rows are paired by their position in the two sorted views; after padding the per-key
            // counts match, so paired rows share a key.
            try
            {
                bool diffExists = false;
                diffCount = 0;
                diffColumnList.Clear();
                //dtCsv1.dtCsv2それぞれ列数同じなのでDataGridView1の列数を参照
                for (int i = 0; i < DataGridView1.Columns.Count; i++)
                {
                    // One entry per grid column, management columns included, all starting as
                    // false.
                    diffColumnList.Add(DataGridView1.Columns[i].HeaderText, false);
                }

                DataGridView1.SuspendLayout();
                DataGridView2.SuspendLayout();
                dtCsv1.BeginLoadData();
                dtCsv2.BeginLoadData();
                // Differing rows get a light yellow background and differing cells a pink one.
                Color diffRow = Color.FromArgb(255, 255, 128);
                Color diffCell = Color.Pink;

                // 比較結果行ごとのループ
                for (int Row = 0; Row < dvCsv1.Count; Row++)
                {
                    // Whole-row equality is an exact comparison of the combined texts, so a single
                    // changed character marks the row.
                    if (dvCsv1[Row][ALL_ROW_DATA].ToString() != dvCsv2[Row][ALL_ROW_DATA].ToString())
                    {
                        diffExists = true;
                        diffCount += 1;

                        DataGridView1.Rows[Row].DefaultCellStyle.BackColor = diffRow;
                        DataGridView2.Rows[Row].DefaultCellStyle.BackColor = diffRow;
                        // A padding row keeps its 該当行無し status; only real rows are marked 差異有り.
                        if (dvCsv1[Row][DIFF_STATUS].ToString() != 該当行無し)
                        {
                            dvCsv1[Row][DIFF_STATUS] = 差異有り;
                        }
                        if (dvCsv2[Row][DIFF_STATUS].ToString() != 該当行無し)
                        {
                            dvCsv2[Row][DIFF_STATUS] = 差異有り;
                        }

                        // Cells are looked up by header text, which matches the table column names
                        // for both generated and added columns.
                        for (int Column = 0; Column < DataGridView1.Columns.Count; Column++)
                        {
                            string headerName = DataGridView1.Columns[Column].HeaderText;
                            // 除外列以外
                            if (!WithOutList.Contains(headerName))
                            {
                                if (dvCsv1[Row][headerName].ToString() != dvCsv2[Row][headerName].ToString())
                                {
                                    // 管理用列（比較キーとか計算領域とか差異有無とか）はカウントしない
                                    if ((headerName != SORT_KEY) && (headerName != DIFF_STATUS) && (headerName != ALL_ROW_DATA))
                                    {
                                        diffColumnList[DataGridView1.Columns[Column].HeaderText] = true;
                                    }
                                    DataGridView1[Column, Row].Style.BackColor = diffCell;
                                    DataGridView2[Column, Row].Style.BackColor = diffCell;
                                    // Giving a row ErrorText makes the grid show its error icon in
                                    // that row's header.
                                    DataGridView1.Rows[Row].ErrorText = 差異有り;
                                    DataGridView2.Rows[Row].ErrorText = 差異有り;
                                }
                            }
                        }
                    }
                    //一定数ごと進捗表示
                    if (Row % 50000 == 0)
                    {
                        //ラベル更新とDoevents     
                        showDebug("差異抽出中・・・  " + Row.ToString("#,0") + " 行読み込み完了");
                    }
                }

                return diffExists;
            }
            catch (Exception ex)
            {
                // The original error stays the inner exception and is reported by the compare
                // button's catch.
                throw new Exception("差異チェック中にエラー発生", ex);
            }
            finally
            {
                // Load mode and layout are restored whether the check finished or failed.
                dtCsv1.EndLoadData();
                dtCsv2.EndLoadData();
                DataGridView1.ResumeLayout();
                DataGridView2.ResumeLayout();
            }
        }

        /// <summary>
        /// デバッグ表示
        /// </summary>
        private void showDebug(string msg)
        {
            // DoEvents processes every pending message, so the label repaints while the UI thread
            // is busy; queued input such as clicks can also be handled inside this call.
            lblDebug.Show();
            lblDebug.Text = Properties.Resources.process_status + msg;
            Application.DoEvents();
        }

        #region "行・列の幅・移動を同時に変更する"
        /// <summary>
        /// DataGridView1の行の高さが変更された時、DataGridView2も同じ高さにする
        /// </summary>
        private void DataGridView1_RowHeightChanged(object sender, DataGridViewRowEventArgs e)
        {
            // Rows are paired by index, which holds because both grids hold the same number of
            // rows after padding.
            DataGridView2.Rows[e.Row.Index].Height = e.Row.Height;
        }
        /// <summary>
        /// DataGridView2の行の高さが変更された時、DataGridView1も同じ高さにする
        /// </summary>
        private void DataGridView2_RowHeightChanged(object sender, DataGridViewRowEventArgs e)
        {
            DataGridView1.Rows[e.Row.Index].Height = e.Row.Height;
        }
        /// <summary>
        /// DataGridView1の列の幅が変更された時、DataGridView2の列の幅も同じにする
        /// </summary>
        private void DataGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Columns are paired by index, so both grids must keep the same column order.
            DataGridView2.Columns[e.Column.Index].Width = e.Column.Width;
        }
        /// <summary>
        /// DataGridView2の列の幅が変更された時、DataGridView1の列の幅も同じにする
        /// </summary>
        private void DataGridView2_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DataGridView1.Columns[e.Column.Index].Width = e.Column.Width;
        }
        #endregion
        #region "左右の表を同時にスクロールさせる処理"

        /// <summary>
        /// スクロールバー移動時処理（比較ファイル１）
        /// </summary>
        private void DataGridView1_Scroll(object sender, ScrollEventArgs e)
        {
            //処理終了時にもう一度動くので、一時的に止める
            try
            {
                //イベントハンドラを一時的に削除する
                DataGridView2.Scroll -= new ScrollEventHandler(DataGridView2_Scroll);

                //横スクロール時は水平スクロールバー変化分は同じにする
                DataGridView2.HorizontalScrollingOffset = DataGridView1.HorizontalScrollingOffset;
                //縦スクロール時は表示対象の行を同じにする
                if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
                {
                    // The new scroll value of this grid is used as the first displayed row of the
                    // other grid.
                    DataGridView2.FirstDisplayedScrollingRowIndex = e.NewValue;
                }
                else
                {
                    //ボタン押下などで横スクロールで左右は同期するが、位置がずれる
                    DataGridView2.FirstDisplayedScrollingColumnIndex = DataGridView1.FirstDisplayedScrollingColumnIndex;
                }
            }
            catch (Exception ex)
            {
                JSKMsg.Err("DataGridView1を起点にしたスクロール連動にてエラー発生", ex);
            }
            finally
            {
                //イベントハンドラを生き返らせる
                DataGridView2.Scroll += new ScrollEventHandler(DataGridView2_Scroll);
            }
        }

        /// <summary>
        /// スクロールバー移動時処理（比較ファイル２）
        /// </summary>
        private void DataGridView2_Scroll(object sender, ScrollEventArgs e)
        {
            //処理終了時にもう一度動くので、一時的に止める
            try
            {
                //イベントハンドラを一時的に削除する
                DataGridView1.Scroll -= new ScrollEventHandler(DataGridView1_Scroll);

                //横スクロール時は水平スクロールバー変化分は同じにする
                DataGridView1.HorizontalScrollingOffset = DataGridView2.HorizontalScrollingOffset;
                //縦スクロール時は表示対象の行を同じにする
                if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
                {
                    // Mirrors DataGridView1_Scroll with the two grids swapped.
                    DataGridView1.FirstDisplayedScrollingRowIndex = e.NewValue;
                }
                else
                {
                    //ボタン押下などで横スクロールで左右は同期するが、位置がずれる
                    DataGridView1.FirstDisplayedScrollingColumnIndex = DataGridView2.FirstDisplayedScrollingColumnIndex;
                }
            }
            catch (Exception ex)
            {
                JSKMsg.Err("DataGridView2を起点にしたスクロール連動にてエラー発生", ex);
            }
            finally
            {
                //イベントハンドラを生き返らせる
                DataGridView1.Scroll += new ScrollEventHandler(DataGridView1_Scroll);
            }
        }
        #endregion
        #region "左右のカレントセルを同時に動かす処理"
        /// <summary>
        /// 左右表の現在セル同期（比較ファイル１）
        /// </summary>
        private void DataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                // The other grid's current cell follows this one's column and row; any failure,
                // such as no current cell, is reported as a message.
                DataGridView2.CurrentCell = DataGridView2[DataGridView1.CurrentCell.ColumnIndex, DataGridView1.CurrentCell.RowIndex];
            }
            catch (Exception ex)
            {
                JSKMsg.Err("DataGridView1を起点にしたセル移動連動時にエラー発生", ex);
            }
        }

        /// <summary>
        /// 左右表の現在セル同期（比較ファイル２）
        /// </summary>
        private void DataGridView2_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the handler above with the two grids swapped.
                DataGridView1.CurrentCell = DataGridView1[DataGridView2.CurrentCell.ColumnIndex, DataGridView2.CurrentCell.RowIndex];
            }
            catch (Exception ex)
            {
                JSKMsg.Err("DataGridView2を起点にしたセル移動連動時にエラー発生", ex);
            }
        }
        #endregion
        #region "差異箇所ジャンプ処理"

        /// <summary>
        /// 次差異ボタン押下
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // An empty grid only shows a message, before SelectedCells is read.
            if (DataGridView1.Rows.Count == 0)
            {
                JSKMsg.Info("差異はありません");
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;

                bool findFlg = false;

                // Scans down from the row after the first selected cell; checking file 1's status
                // is enough, because when file 2 holds padding the real file 1 row differs and is
                // marked 差異有り.
                for (int CurrentRowIndex = DataGridView1.SelectedCells[0].RowIndex + 1; CurrentRowIndex < DataGridView1.Rows.Count; CurrentRowIndex++) // 次行から下方向
                {
                    string diffStatus = JSKTool.ConvertNullToSpace(dvCsv1[CurrentRowIndex][DIFF_STATUS]);
                    if (diffStatus == 該当行無し || diffStatus == 差異有り)
                    {
                        //DataGridViewのセルの移動はカレントセルを移動する
                        DataGridView1.CurrentCell = DataGridView1[DataGridView1.CurrentCell.ColumnIndex, CurrentRowIndex];
                        //DataGridViewのセルの移動は表示開始位置もずらして移動する
                        DataGridView1.FirstDisplayedScrollingRowIndex = CurrentRowIndex;
                        // The right grid is moved too, using the left grid's column, so both show
                        // the same row at the top.
                        DataGridView2.CurrentCell = DataGridView2[DataGridView1.CurrentCell.ColumnIndex, CurrentRowIndex];
                        DataGridView2.FirstDisplayedScrollingRowIndex = CurrentRowIndex;
                        findFlg = true;
                        break;
                    }

                    //見つかった場合は終了
                    if (findFlg)
                    {
                        break;
                    }
                }

                //見つからなかった場合は終了メッセージ
                if (findFlg == false)
                {
                    // Reaching the last row shows this message and leaves the selection where it
                    // was.
                    JSKMsg.Info("一番下まで検索しました");
                }
            }
            catch (Exception ex)
            {
                JSKMsg.Err(btnNext.Text + "ボタン押下時にエラー発生", ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 前差異ボタン押下
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (DataGridView1.Rows.Count == 0)
            {
                JSKMsg.Info("差異はありません");
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;

                bool findFlg = false;

                // Scans upward from the row above the selection down to row 0, using the same
                // status test as the next-difference button.
                for (int CurrentRowIndex = DataGridView1.SelectedCells[0].RowIndex - 1; CurrentRowIndex > -1; CurrentRowIndex--)
                {
                    string diffStatus = JSKTool.ConvertNullToSpace(dvCsv1[CurrentRowIndex][DIFF_STATUS]);
                    if (diffStatus == 該当行無し || diffStatus == 差異有り)
                    {
                        //DataGridViewのセルの移動はカレントセルを移動する
                        DataGridView1.CurrentCell = DataGridView1[DataGridView1.CurrentCell.ColumnIndex, CurrentRowIndex];
                        //DataGridViewのセルの移動は表示開始位置もずらして移動する
                        DataGridView1.FirstDisplayedScrollingRowIndex = CurrentRowIndex;
                        DataGridView2.CurrentCell = DataGridView2[DataGridView1.CurrentCell.ColumnIndex, CurrentRowIndex];
                        DataGridView2.FirstDisplayedScrollingRowIndex = CurrentRowIndex;
                        findFlg = true;
                        break;
                    }

                    //見つかった場合は終了
                    if (findFlg)
                    {
                        break;
                    }
                }

                //見つからなかった場合は終了メッセージ                
                if (findFlg == false)
                {
                    // No difference above leaves the selection unchanged.
                    JSKMsg.Info("一番上まで検索しました");
                }
            }
            catch (Exception ex)
            {
                JSKMsg.Err(btnPrev.Text + "ボタン押下時にエラー発生", ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region "キーワード検索処理"
        private void MenuKeySearch_Click(object sender, EventArgs e)
        {
            // Each click opens a new search window and keeps only the newest in frmSearch; earlier
            // windows stay open.
            frmSearch = new FormSearch(this);
            // 自画面より手前に表示させる
            frmSearch.TopMost = true;
            frmSearch.Show();
        }
        #endregion

        #region "差分比較画面切り替え処理"
        private void 画面分割切り替えToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Switches between left-right and top-bottom layout and centres the splitter, so a
            // width of 1000 puts it at 500.
            if (splitContainer1.Orientation == Orientation.Horizontal)
            {
                splitContainer1.Orientation = Orientation.Vertical;
                splitContainer1.SplitterDistance = splitContainer1.Width / 2;
            }
            else
            {
                splitContainer1.Orientation = Orientation.Horizontal;
                splitContainer1.SplitterDistance = splitContainer1.Height / 2;
            }
        }

        #endregion
        #region "バージョン情報表示処理"
        /// <summary>
        /// バージョン情報メニュー
        /// </summary>
        private void ToolStripMenuItemVerInfo_Click(object sender, EventArgs e)
        {
            // Shown modally and disposed when it closes.
            using (BrarovexSoftwareCore.GUI.FormVersionInfo version = new BrarovexSoftwareCore.GUI.FormVersionInfo(Application.ExecutablePath, System.Reflection.Assembly.GetExecutingAssembly()))
            {
                version.ShowDialog();
            }

        }
        #endregion

        /// <summary>
        /// 行ヘッダへ行番号表示ならびに差異有りカラムへのエラーアイコン表示
        /// </summary>
        private void DataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // 行ヘッダへの行番号描画
            JSKGUITool.DataGridViewDrawLineNumber(sender, e, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);

            // カラムへのエラーアイコン表示
            PaintHeader_ErrorIcon((DataGridView)sender, e);
        }

        /// <summary>
        /// 行ヘッダへ行番号表示ならびに差異有りカラムへのエラーアイコン表示
        /// </summary>
        private void DataGridView2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // 行ヘッダへの行番号描画
            JSKGUITool.DataGridViewDrawLineNumber(sender, e, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);

            // カラムへのエラーアイコン表示
            PaintHeader_ErrorIcon((DataGridView)sender, e);
        }

        /// <summary>
        /// カラムへのエラーアイコン表示
        /// </summary>
        private void PaintHeader_ErrorIcon(DataGridView sender, DataGridViewCellPaintingEventArgs e)
        {
            // Without the icon file nothing is drawn here and the grid paints headers as usual.
            if (headerErrorIcon == null)
            {
                return;
            }

            // Only column header cells qualify: row index -1 with a real column, which leaves out
            // the top-left corner cell.
            if (e.ColumnIndex > -1 && e.RowIndex == -1)
            {
                string headerName = sender.Columns[e.ColumnIndex].HeaderText;
                if (diffColumnList.ContainsKey(headerName))
                {
                    // Only columns that CheckDiff flagged get the icon; headers of other columns
                    // are painted normally.
                    if (diffColumnList[headerName])
                    {
                        // 表示位置 書式とか無視したセル起点から右スペースに展開（UDFとかだと１セルに収まらない）
                        System.Drawing.Rectangle r = e.CellBounds;
                        // 右端から16px手前を開始位置とする
                        r.X = r.X + r.Size.Width - 16;
                        // エラーアイコンの実際サイズよりやや小さめに出す
                        r.Size = new System.Drawing.Size(12, 12);
                        // 縁取りの表示スペース確保のため１行分に（行数は可変なので無視して）
                        r.Y = (r.Size.Height / 2);

                        // 下地をペイント
                        var paintParts = e.PaintParts & (DataGridViewPaintParts.Background | DataGridViewPaintParts.SelectionBackground);
                        // The background goes down first, then the icon, then the remaining parts
                        // such as text and borders, so the header text is drawn over the icon.
                        e.Paint(e.ClipBounds, paintParts);

                        // 画像を貼り付け
                        e.Graphics.DrawImage(headerErrorIcon, r);

                        // Contentをペイント
                        var paintParts2 = e.PaintParts & ~paintParts;
                        e.Paint(e.ClipBounds, paintParts2);

                        // Marking the paint as handled stops the grid's default painting, which
                        // would paint over the icon.
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Minimising this form also minimises the search window and removes its topmost state;
        /// restoring brings both back.
        /// </summary>
        private void FormMain_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                if (frmSearch != null)
                {
                    frmSearch.TopMost = false;
                    frmSearch.WindowState = FormWindowState.Minimized;
                }
            }
            else
            {
                if (frmSearch != null)
                {
                    frmSearch.TopMost = true;
                    frmSearch.WindowState = FormWindowState.Normal;
                }
            }
        }

        /// <summary>
        /// Works on the current cells of both grids rather than the clicked cell, relying on the
        /// current-cell sync to keep them on the same position.
        /// </summary>
        private void DataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // 比較先１の文字列 ＋ 比較先２の文字列を比較結果ビューに表示
            try
            {
                string stlValue1 = JSKTool.ConvertNullToSpace(DataGridView1[DataGridView1.CurrentCell.ColumnIndex, DataGridView1.CurrentCell.RowIndex].Value);
                string stlValue2 = JSKTool.ConvertNullToSpace(DataGridView2[DataGridView2.CurrentCell.ColumnIndex, DataGridView2.CurrentCell.RowIndex].Value);

                // どちらも同じなら差分比較画面を表示しない
                if (stlValue1 == stlValue2)
                {
                    // Equal values show a message instead of the compare window.
                    JSKMsg.Info("差異はありません");
                    return;
                }

                // 比較結果画面表示
                using (FormDiff frmDiff = new FormDiff())
                {
                    frmDiff.RichTextBox1.Text = stlValue1;
                    frmDiff.RichTextBox2.Text = stlValue2;
                    frmDiff.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                JSKMsg.Err("差異比較結果表示時にエラー発生", ex);
            }
        }
    }
}
