/*
 * Drives a real FormMain through its buttons, menus and dialogs and checks the resulting grids,
 * views and messages. Run is the core helper: a WinForms timer on the test thread records each
 * modal window that opens, lets an optional callback fill it in and closes it with OK, and then
 * the helper pumps messages until btnRead is enabled again. Compare writes two files into a
 * per-instance temporary folder and presses btnRead through Run. Private and Statuses read private
 * fields and the status column for the assertions. Tests run one at a time because they share the
 * open-forms list and the icon file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CDiff.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CDiff.Tests
{
    /// <summary>
    /// FormMain をプログラムと同じ形で表示・操作して各ジョブを確認する
    /// </summary>
    public class FormMainTests : IDisposable
    {
        /// <summary>
        /// Shared pair: ID 1 is equal, ID 2 differs only in 値 (200 vs 250), ID 3 is only in
        /// Example1 and ID 4 only in Example2, so comparing them reports three differing rows.
        /// </summary>
        private const string Example1 = "ID,名前,値\n1,山田,100\n2,佐藤,200\n3,鈴木,300\n";
        private const string Example2 = "ID,名前,値\n1,山田,100\n2,佐藤,250\n4,田中,400\n";
        /// <summary>
        /// Flags for reaching private instance fields and protected methods by reflection.
        /// </summary>
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own random
        /// folder.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        // 起動元はテストホストなので、プログラムの横にあるエラーアイコンをテストホストの横にも置く
        private readonly string icon = Path.Combine(Application.StartupPath, "ErrorIcon.png");
        /// <summary>
        /// Set only when this instance made the copy, so Dispose never deletes an icon that was
        /// already there.
        /// </summary>
        private readonly bool iconCopied;

        public FormMainTests()
        {
            Directory.CreateDirectory(dir);
            // The copy comes from the test assembly's folder; an icon already beside StartupPath
            // is left untouched.
            if (!File.Exists(icon))
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorIcon.png"), icon);
                iconCopied = true;
            }
        }

        public void Dispose()
        {
            // Removes the folder together with every file the test wrote.
            Directory.Delete(dir, true);
            if (iconCopied)
            {
                File.Delete(icon);
            }
        }

        #region "補助処理"
        /// <summary>
        /// act を実行し、開いたモーダル画面に answer で答えてから OK で閉じ、比較ボタンが戻るまで待つ。
        /// メッセージボックスは「タイトル:本文」（本文は Mono の MessageBoxForm から）、他の画面は型名で返す。
        /// </summary>
        private static List<string> Run(FormMain main, Action act, Action<Form> answer = null)
        {
            // Installs a WinForms context only when none is current, so work posted to it runs in
            // the message loop that the DoEvents loop below pumps.
            if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            }
            List<string> opened = new List<string>();
            // A WinForms timer ticks on this thread through the message queue, so it keeps firing
            // inside any modal loop that act starts.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList snapshots the list because closing a form changes OpenForms. Forms
                    // whose DialogResult is already set were handled on an earlier tick and are
                    // skipped.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.DialogResult == DialogResult.None).ToList())
                    {
                        FieldInfo text = f.GetType().GetField("msgbox_text", Hidden);
                        // Forms with a private msgbox_text field are recorded as title:text; any
                        // other form is recorded by its type name.
                        opened.Add(text == null ? f.GetType().Name : f.Text + ":" + text.GetValue(f));
                        // The callback runs before the close, so it can read or set the dialog's
                        // controls.
                        answer?.Invoke(f);
                        f.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                // This call may block until its modal dialogs close; the timer answers them
                // meanwhile.
                act();
                // Waits at most 30 seconds for btnRead to be enabled again; if it already is, the
                // body never runs. Leaving the using disposes the timer, so later dialogs are no
                // longer answered.
                for (DateTime limit = DateTime.Now.AddSeconds(30); !main.btnRead.Enabled && DateTime.Now < limit;)
                {
                    Application.DoEvents();
                }
            }
            return opened;
        }

        private static FormMain Open()
        {
            FormMain main = new FormMain();
            // Showing the form through Run records and closes any dialog raised at start-up; the
            // list is dropped.
            Run(main, main.Show);
            return main;
        }

        /// <summary>
        /// Both files reuse the names 1 and 2 plus ext, so a second call in one test overwrites the
        /// first pair.
        /// </summary>
        private List<string> Compare(FormMain main, string text1, string text2, Action<Form> answer = null, string ext = ".csv", Encoding enc2 = null)
        {
            main.TextBox1.Text = Path.Combine(dir, "1" + ext);
            main.TextBox2.Text = Path.Combine(dir, "2" + ext);
            // File 1 is UTF-8 without a byte order mark; file 2 is enc2 or, by default, UTF-8 with
            // one.
            File.WriteAllText(main.TextBox1.Text, text1);
            File.WriteAllText(main.TextBox2.Text, text2, enc2 ?? Encoding.UTF8);
            return Run(main, main.btnRead.PerformClick, answer);
        }

        private static object Private(object target, string name)
        {
            // A wrong name makes GetField return null, and the call then fails with
            // NullReferenceException.
            return target.GetType().GetField(name, Hidden).GetValue(target);
        }

        private static string[] Statuses(System.Data.DataView dv)
        {
            // Reads the diff_status column of each row in the view's current order.
            return dv.Cast<System.Data.DataRowView>().Select(r => r[Resources.diff_status].ToString()).ToArray();
        }
        #endregion

        [Fact]
        public void Start_ShowsNoErrorAndLoadsHeaderIcon()
        {
            using (FormMain main = new FormMain())
            {
                // Start-up must raise no dialog; the header icon must be loaded and the grid still
                // empty.
                Assert.Empty(Run(main, main.Show));
                Assert.NotNull(Private(main, "headerErrorIcon"));
                Assert.Equal(0, main.DataGridView1.Rows.Count);
            }
        }

        [Fact]
        public void DropFiles_OneFillsThatSideTwoFillBothSides()
        {
            using (FormMain main = Open())
            {
                // Calls the protected OnDragDrop directly, so the DragDrop event fires without a
                // real drag.
                MethodInfo onDragDrop = typeof(Control).GetMethod("OnDragDrop", Hidden);
                Action<Control, string[]> drop = (target, files) => onDragDrop.Invoke(target, new object[] {
                    new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
                // One dropped file fills only the side it lands on.
                drop(main.TextBox2, new[] { "x.csv" });
                Assert.Equal(new[] { "", "x.csv" }, new[] { main.TextBox1.Text, main.TextBox2.Text });
                // Two files fill both boxes in order, even when dropped on the second grid.
                drop(main.DataGridView2, new[] { "a.csv", "b.csv" });
                Assert.Equal(new[] { "a.csv", "b.csv" }, new[] { main.TextBox1.Text, main.TextBox2.Text });
            }
        }

        [Fact]
        public void Compare_MarksRowsCellsAndHeadersThatDiffer()
        {
            using (FormMain main = Open())
            {
                // File 2 is Shift-JIS and file 1 is UTF-8; each status label is expected to name
                // its file's encoding.
                List<string> opened = Compare(main, Example1, Example2, null, ".csv", Encoding.GetEncoding("shift_jis"));

                Assert.Equal(new[] { "FormSortKeySelect", "情報:" + Resources.read_success + Resources.diff_exists + " 3行" }, opened);
                // Both views hold four rows aligned by key; a row missing from one file appears
                // there as no_line.
                Assert.Equal(new[] { "", Resources.diff_exists_short, Resources.diff_exists_short, Resources.no_line }, Statuses(main.dvCsv1));
                Assert.Equal(new[] { "", Resources.diff_exists_short, Resources.no_line, Resources.diff_exists_short }, Statuses(main.dvCsv2));
                Assert.Equal("佐藤", main.DataGridView2["名前", 1].Value);
                foreach (DataGridView grid in new[] { main.DataGridView1, main.DataGridView2 })
                {
                    // Only the differing 値 cell of the paired row is pink; the name and key cells
                    // in that row are not.
                    Assert.Equal(Color.Pink, grid["値", 1].Style.BackColor);
                    Assert.NotEqual(Color.Pink, grid["名前", 1].Style.BackColor);
                    Assert.NotEqual(Color.Pink, grid[Resources.key, 1].Style.BackColor);
                }
                Dictionary<string, bool> icons = (Dictionary<string, bool>)Private(main, "diffColumnList");
                // All three columns are expected among the flagged ones, not only 値, which is the
                // only difference in the paired row.
                Assert.Equal(new[] { "ID", "名前", "値" }, icons.Where(c => c.Value).Select(c => c.Key));
                Assert.Contains("UTF-8", ((ToolStripStatusLabel)Private(main, "statusLabel1")).Text);
                Assert.Contains("Shift-JIS", ((ToolStripStatusLabel)Private(main, "statusLabel2")).Text);
            }
        }

        [Fact]
        public void Compare_StopsOnMissingOrSameFileAndOtherColumnCount()
        {
            using (FormMain main = Open())
            {
                main.TextBox1.Text = Path.Combine(dir, "none.csv");
                // A missing file 1 is reported before anything is read.
                Assert.Equal(new[] { "エラー:" + Resources.file1_not_exists }, Run(main, main.btnRead.PerformClick));
                main.TextBox1.Text = main.TextBox2.Text = Path.Combine(dir, "1.csv");
                File.WriteAllText(main.TextBox1.Text, Example1);
                // The same path in both boxes is rejected even though the file exists.
                Assert.Equal(new[] { "エラー:" + Resources.file1_and_file2_same }, Run(main, main.btnRead.PerformClick));

                // Two columns against three stops the comparison with an error and leaves the grid
                // empty.
                List<string> opened = Compare(main, Example1, "ID,名前\n1,山田\n");
                Assert.StartsWith("エラー:ヘッダ数が一致しないため比較できません", opened.Single());
                Assert.Equal(0, main.DataGridView1.Rows.Count);
            }
        }

        [Fact]
        public void Compare_OtherHeaderNamesAnsweredOkUseFile1Names()
        {
            using (FormMain main = Open())
            {
                // Header names differ while the counts match; Run answers the question with OK.
                List<string> opened = Compare(main, "ID,値\n1,100\n", "番号,価格\n1,150\n");
                Assert.StartsWith("確認:ヘッダ名が一致しません", opened[0]);
                Assert.Equal("FormSortKeySelect", opened[1]);
                // File 2's values are then read under file 1's column names.
                Assert.Equal("150", main.dvCsv2[0]["値"]);
                Assert.Equal(new[] { Resources.diff_exists_short }, Statuses(main.dvCsv2));
            }
        }

        [Fact]
        public void Compare_TsvWithoutHeaderReadsFirstLineAsData()
        {
            using (FormMain main = Open())
            {
                // Assumes exactly one CheckBox shares TextBox1's parent; checking it makes the
                // first line data.
                main.TextBox1.Parent.Controls.OfType<CheckBox>().Single().Checked = true;
                // The .tsv extension selects tab separation; the quoted field keeps its comma.
                Compare(main, "1\t\"a,b\"\n2\tc\n", "1\t\"a,b\"\n2\td\n", null, ".tsv");
                Assert.Equal(new[] { "a,b", "c" }, main.dvCsv1.Cast<System.Data.DataRowView>().Select(r => r[1]));
                // Two data rows come back, not a header and one row; only the second pair (c vs d)
                // differs.
                Assert.Equal(new[] { "", Resources.diff_exists_short }, Statuses(main.dvCsv2));
            }
        }

        [Fact]
        public void Compare_LeftOutColumnIsNotReported()
        {
            using (FormMain main = Open())
            {
                // The callback ticks index 2, the 値 column, as left out, so 100 vs 999 is ignored
                // and the last message reports no difference.
                List<string> opened = Compare(main, "ID,名前,値\n1,山田,100\n", "ID,名前,値\n1,山田,999\n",
                    f => (f as FormSortKeySelect)?.lstWithOut.SetItemChecked(2, true));
                Assert.Equal("情報:" + Resources.read_success + Resources.diff_not_exists, opened.Last());
            }
        }

        [Fact]
        public void Compare_KeyOtherThanFirstColumnPairsRows()
        {
            using (FormMain main = Open())
            {
                // The callback unchecks ID and checks 名前 as the key, so rows pair by name even
                // though the IDs (1, 2 vs 8, 9) never match.
                Compare(main, "ID,名前\n1,山田\n2,佐藤\n", "ID,名前\n8,佐藤\n9,山田\n", f =>
                {
                    (f as FormSortKeySelect)?.lstSortKey.SetItemChecked(0, false);
                    (f as FormSortKeySelect)?.lstSortKey.SetItemChecked(1, true);
                });
                // Every row found a partner, so no placeholder rows were added.
                Assert.Equal(2, main.dvCsv1.Count);
                // The key column holds the name, while file 2's own ID stays in its column, so
                // each pair differs in ID.
                Assert.Equal(new[] { "山田", "9" }, new[] { main.dvCsv2[1][Resources.key], main.dvCsv2[1]["ID"] });
                Assert.Equal(new[] { Resources.diff_exists_short, Resources.diff_exists_short }, Statuses(main.dvCsv2));
            }
        }

        [Fact]
        public void Compare_JoinedValuesAndKeySeparatorsDoNotCollide()
        {
            using (FormMain main = Open())
            {
                // Plain concatenation would give abc for both rows; they must still be reported as
                // differing.
                Compare(main, "ID,A,B\n1,ab,c\n", "ID,A,B\n1,a,bc\n");
                Assert.Equal(new[] { Resources.diff_exists_short }, Statuses(main.dvCsv1));

                // A key holding a comma, "x,", must not pair with "x", so each view gets one real
                // row and one no_line row.
                Compare(main, "ID,A\n\"x,\",1\n", "ID,A\nx,1\n");
                Assert.Equal(2, main.dvCsv1.Count);
                Assert.Contains(Resources.no_line, Statuses(main.dvCsv1));
            }
        }

        [Fact]
        public void NextAndPrevious_MoveBothGridsOrSayTheEndIsReached()
        {
            using (FormMain main = Open())
            {
                Button next = (Button)Private(main, "btnNext");
                Compare(main, Example1, Example2);
                // From row 0, which has no difference, Next moves both grids to row 1, the first
                // differing row, without a message.
                main.DataGridView1.CurrentCell = main.DataGridView1["値", 0];
                Assert.Empty(Run(main, next.PerformClick));
                Assert.Equal(new[] { 1, 1 }, new[] { main.DataGridView1.CurrentCell.RowIndex, main.DataGridView2.CurrentCell.RowIndex });
                // Nothing differs above row 1, so Previous shows the top-reached message.
                Assert.Equal(new[] { "情報:一番上まで検索しました" }, Run(main, ((Button)Private(main, "btnPrev")).PerformClick));
                // Row 3 is the last row, so Next shows the bottom-reached message.
                main.DataGridView1.CurrentCell = main.DataGridView1["値", 3];
                Assert.Equal(new[] { "情報:一番下まで検索しました" }, Run(main, next.PerformClick));
            }
        }

        [Fact]
        public void KeySearch_MovesBothGridsOrSaysNoneWasFound()
        {
            using (FormMain main = Open())
            {
                Compare(main, Example1, Example2);
                // The first menu item opens FormSearch without blocking, so it can be found in
                // OpenForms.
                main.MainMenuStrip.Items[0].PerformClick();
                using (FormSearch search = Application.OpenForms.OfType<FormSearch>().Single())
                {
                    // Key 3 sits on row 2 of the first view, and the second grid follows.
                    search.txtKey.Text = "3";
                    Assert.Empty(Run(main, search.btnSearch.PerformClick));
                    Assert.Equal(new[] { 2, 2 }, new[] { main.DataGridView1.CurrentCell.RowIndex, main.DataGridView2.CurrentCell.RowIndex });
                    // No key contains 9, so the message shows and the current row stays 2.
                    search.txtKey.Text = "9";
                    Assert.StartsWith("情報:", Run(main, search.btnSearch.PerformClick).Single());
                    Assert.Equal(2, main.DataGridView2.CurrentCell.RowIndex);
                }
            }
        }

        [Fact]
        public void SplitToggle_SwitchesSideBySideAndAboveBelow()
        {
            using (FormMain main = Open())
            {
                // The grid sits in a panel of the SplitContainer, hence the two Parent steps.
                SplitContainer split = (SplitContainer)main.DataGridView1.Parent.Parent;
                // Each click on the second menu item flips the split orientation, first to
                // stacked.
                main.MainMenuStrip.Items[1].PerformClick();
                Assert.Equal(Orientation.Horizontal, split.Orientation);
                main.MainMenuStrip.Items[1].PerformClick();
                Assert.Equal(Orientation.Vertical, split.Orientation);
            }
        }

        [Fact]
        public void VersionInfo_OpensAndCloses()
        {
            using (FormMain main = Open())
            {
                // The third menu item opens the version dialog modally, and Run closes it.
                Assert.Equal(new[] { "FormVersionInfo" }, Run(main, main.MainMenuStrip.Items[2].PerformClick));
            }
        }

        [Fact]
        public void DoubleClick_ShowsBothValuesOnlyWhenTheyDiffer()
        {
            using (FormMain main = Open())
            {
                Compare(main, Example1, Example2);
                // OnCellDoubleClick is protected, so it is invoked by reflection.
                MethodInfo onDoubleClick = typeof(DataGridView).GetMethod("OnCellDoubleClick", Hidden);
                string[] shown = null;
                main.DataGridView1.CurrentCell = main.DataGridView1["値", 1];
                // The event names cell 0,0 of grid 2, yet the values shown, 200 and 250, are those
                // of grid 1's current cell, 値 in row 1.
                Assert.Equal(new[] { "FormDiff" }, Run(main, () => onDoubleClick.Invoke(main.DataGridView2, new object[] { new DataGridViewCellEventArgs(0, 0) }),
                    f => shown = new[] { ((FormDiff)f).RichTextBox1.Text, ((FormDiff)f).RichTextBox2.Text }));
                Assert.Equal(new[] { "200", "250" }, shown);
                main.DataGridView1.CurrentCell = main.DataGridView1["値", 0];
                // Row 0 is equal in both files, so only an information message appears.
                Assert.Equal(new[] { "情報:差異はありません" }, Run(main, () => onDoubleClick.Invoke(main.DataGridView1, new object[] { new DataGridViewCellEventArgs(0, 0) })));
            }
        }

        [Fact]
        public void LinkedGrids_CurrentCellAndColumnWidthFollow()
        {
            using (FormMain main = Open())
            {
                Compare(main, Example1, Example2);
                // Moving the current cell in grid 2 moves grid 1 to the same row and column.
                main.DataGridView2.CurrentCell = main.DataGridView2["名前", 2];
                Assert.Equal(main.DataGridView2.CurrentCell.ColumnIndex, main.DataGridView1.CurrentCell.ColumnIndex);
                Assert.Equal(2, main.DataGridView1.CurrentCell.RowIndex);
                // A width change in grid 1 is copied to the same column of grid 2.
                main.DataGridView1.Columns["値"].Width = 150;
                Assert.Equal(150, main.DataGridView2.Columns["値"].Width);
            }
        }
    }
}
