namespace CDiff
{
    partial class FormDiff
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナ生成のコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.RichTextBox1 = new System.Windows.Forms.RichTextBox();
            this.lblFile1 = new System.Windows.Forms.Label();
            this.RichTextBox2 = new System.Windows.Forms.RichTextBox();
            this.lblFile2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.RichTextBox1);
            this.splitContainer1.Panel1.Controls.Add(this.lblFile1);
            this.splitContainer1.Panel2.Controls.Add(this.RichTextBox2);
            this.splitContainer1.Panel2.Controls.Add(this.lblFile2);
            this.splitContainer1.Size = new System.Drawing.Size(600, 400);
            this.splitContainer1.SplitterDistance = 198;
            // 
            // RichTextBox1
            // 
            this.RichTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RichTextBox1.Name = "RichTextBox1";
            this.RichTextBox1.ReadOnly = true;
            // 
            // lblFile1
            // 
            this.lblFile1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFile1.Name = "lblFile1";
            this.lblFile1.Size = new System.Drawing.Size(600, 18);
            this.lblFile1.Text = "比較ファイル１";
            // 
            // RichTextBox2
            // 
            this.RichTextBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RichTextBox2.Name = "RichTextBox2";
            this.RichTextBox2.ReadOnly = true;
            // 
            // lblFile2
            // 
            this.lblFile2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFile2.Name = "lblFile2";
            this.lblFile2.Size = new System.Drawing.Size(600, 18);
            this.lblFile2.Text = "比較ファイル２";
            // 
            // FormDiff
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FormDiff";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "差異比較結果";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        internal System.Windows.Forms.RichTextBox RichTextBox1;
        internal System.Windows.Forms.RichTextBox RichTextBox2;
        private System.Windows.Forms.Label lblFile1;
        private System.Windows.Forms.Label lblFile2;
    }
}
