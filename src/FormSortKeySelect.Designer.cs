namespace CDiff
{
    partial class FormSortKeySelect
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
            this.lblSortKey = new System.Windows.Forms.Label();
            this.lstSortKey = new System.Windows.Forms.CheckedListBox();
            this.lblWithOut = new System.Windows.Forms.Label();
            this.lstWithOut = new System.Windows.Forms.CheckedListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSortKey
            // 
            this.lblSortKey.AutoSize = true;
            this.lblSortKey.Location = new System.Drawing.Point(12, 9);
            this.lblSortKey.Name = "lblSortKey";
            this.lblSortKey.Text = "比較キーにする列";
            // 
            // lstSortKey
            // 
            this.lstSortKey.CheckOnClick = true;
            this.lstSortKey.Location = new System.Drawing.Point(12, 27);
            this.lstSortKey.Name = "lstSortKey";
            this.lstSortKey.Size = new System.Drawing.Size(190, 250);
            this.lstSortKey.TabIndex = 0;
            // 
            // lblWithOut
            // 
            this.lblWithOut.AutoSize = true;
            this.lblWithOut.Location = new System.Drawing.Point(218, 9);
            this.lblWithOut.Name = "lblWithOut";
            this.lblWithOut.Text = "比較から除外する列";
            // 
            // lstWithOut
            // 
            this.lstWithOut.CheckOnClick = true;
            this.lstWithOut.Location = new System.Drawing.Point(218, 27);
            this.lstWithOut.Name = "lstWithOut";
            this.lstWithOut.Size = new System.Drawing.Size(190, 250);
            this.lstWithOut.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(252, 290);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(333, 290);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            // 
            // FormSortKeySelect
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 327);
            this.Controls.Add(this.lblSortKey);
            this.Controls.Add(this.lstSortKey);
            this.Controls.Add(this.lblWithOut);
            this.Controls.Add(this.lstWithOut);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSortKeySelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "比較キー選択";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblSortKey;
        internal System.Windows.Forms.CheckedListBox lstSortKey;
        private System.Windows.Forms.Label lblWithOut;
        internal System.Windows.Forms.CheckedListBox lstWithOut;
        internal System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
