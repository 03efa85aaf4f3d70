using System;
using System.Collections.Generic;
using System.Text;
using BrarovexSoftwareCore;
using BrarovexSoftwareCore.GUI;
using System.Windows.Forms;

namespace CDiff
{
    partial class FormMain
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.DataGridView1 = new System.Windows.Forms.DataGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.DataGridView2 = new System.Windows.Forms.DataGridView();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.statusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.chkNoHeader = new System.Windows.Forms.CheckBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.lblDebug = new System.Windows.Forms.Label();
            this.btnCsvSelect2 = new System.Windows.Forms.Button();
            this.btnCsvSelect1 = new System.Windows.Forms.Button();
            this.lblFile1 = new System.Windows.Forms.Label();
            this.btnRead = new System.Windows.Forms.Button();
            this.lblFile2 = new System.Windows.Forms.Label();
            this.TextBox1 = new System.Windows.Forms.TextBox();
            this.TextBox2 = new System.Windows.Forms.TextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MenuKeySearch = new System.Windows.Forms.ToolStripMenuItem();
            this.画面分割切り替えToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemVerInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView2)).BeginInit();
            this.statusStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.DataGridView1);
            this.splitContainer1.Panel1.Controls.Add(this.statusStrip1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.DataGridView2);
            this.splitContainer1.Panel2.Controls.Add(this.statusStrip2);
            // 
            // DataGridView1
            // 
            this.DataGridView1.AllowDrop = true;
            this.DataGridView1.AllowUserToAddRows = false;
            this.DataGridView1.AllowUserToDeleteRows = false;
            this.DataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.DataGridView1, "DataGridView1");
            this.DataGridView1.Name = "DataGridView1";
            this.DataGridView1.ReadOnly = true;
            this.DataGridView1.RowTemplate.Height = 21;
            this.DataGridView1.CellContentDoubleClick += new DataGridViewCellEventHandler(this.DataGridView_CellDoubleClick);
            this.DataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.DataGridView_CellDoubleClick);
            this.DataGridView1.CellPainting += new DataGridViewCellPaintingEventHandler(this.DataGridView1_CellPainting);
            this.DataGridView1.CurrentCellChanged += new System.EventHandler(this.DataGridView1_CurrentCellChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel1});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // statusLabel1
            // 
            this.statusLabel1.Name = "statusLabel1";
            resources.ApplyResources(this.statusLabel1, "statusLabel1");
            // 
            // DataGridView2
            // 
            this.DataGridView2.AllowDrop = true;
            this.DataGridView2.AllowUserToAddRows = false;
            this.DataGridView2.AllowUserToDeleteRows = false;
            this.DataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.DataGridView2, "DataGridView2");
            this.DataGridView2.Name = "DataGridView2";
            this.DataGridView2.ReadOnly = true;
            this.DataGridView2.RowTemplate.Height = 21;
            this.DataGridView2.CellContentDoubleClick += new DataGridViewCellEventHandler(this.DataGridView_CellDoubleClick);
            this.DataGridView2.CellDoubleClick += new DataGridViewCellEventHandler(this.DataGridView_CellDoubleClick);
            this.DataGridView2.CellPainting += new DataGridViewCellPaintingEventHandler(this.DataGridView2_CellPainting);
            this.DataGridView2.CurrentCellChanged += new System.EventHandler(this.DataGridView2_CurrentCellChanged);
            // 
            // statusStrip2
            // 
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel2});
            resources.ApplyResources(this.statusStrip2, "statusStrip2");
            this.statusStrip2.Name = "statusStrip2";
            // 
            // statusLabel2
            // 
            this.statusLabel2.Name = "statusLabel2";
            resources.ApplyResources(this.statusLabel2, "statusLabel2");
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.chkNoHeader);
            this.splitContainer2.Panel1.Controls.Add(this.progressBar1);
            this.splitContainer2.Panel1.Controls.Add(this.btnPrev);
            this.splitContainer2.Panel1.Controls.Add(this.btnNext);
            this.splitContainer2.Panel1.Controls.Add(this.lblDebug);
            this.splitContainer2.Panel1.Controls.Add(this.btnCsvSelect2);
            this.splitContainer2.Panel1.Controls.Add(this.btnCsvSelect1);
            this.splitContainer2.Panel1.Controls.Add(this.lblFile1);
            this.splitContainer2.Panel1.Controls.Add(this.btnRead);
            this.splitContainer2.Panel1.Controls.Add(this.lblFile2);
            this.splitContainer2.Panel1.Controls.Add(this.TextBox1);
            this.splitContainer2.Panel1.Controls.Add(this.TextBox2);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer1);
            // 
            // chkNoHeader
            // 
            resources.ApplyResources(this.chkNoHeader, "chkNoHeader");
            this.chkNoHeader.Name = "chkNoHeader";
            this.toolTip1.SetToolTip(this.chkNoHeader, resources.GetString("chkNoHeader.ToolTip"));
            this.chkNoHeader.UseVisualStyleBackColor = true;
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // btnPrev
            // 
            this.btnPrev.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnPrev, "btnPrev");
            this.btnPrev.Name = "btnPrev";
            this.toolTip1.SetToolTip(this.btnPrev, resources.GetString("btnPrev.ToolTip"));
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.toolTip1.SetToolTip(this.btnNext, resources.GetString("btnNext.ToolTip"));
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // lblDebug
            // 
            resources.ApplyResources(this.lblDebug, "lblDebug");
            this.lblDebug.Name = "lblDebug";
            // 
            // btnCsvSelect2
            // 
            this.btnCsvSelect2.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnCsvSelect2, "btnCsvSelect2");
            this.btnCsvSelect2.Name = "btnCsvSelect2";
            this.btnCsvSelect2.UseVisualStyleBackColor = true;
            this.btnCsvSelect2.Click += new System.EventHandler(this.btnCsvSelect2_Click);
            // 
            // btnCsvSelect1
            // 
            this.btnCsvSelect1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnCsvSelect1, "btnCsvSelect1");
            this.btnCsvSelect1.Name = "btnCsvSelect1";
            this.btnCsvSelect1.UseVisualStyleBackColor = true;
            this.btnCsvSelect1.Click += new System.EventHandler(this.btnCsvSelect1_Click);
            // 
            // lblFile1
            // 
            resources.ApplyResources(this.lblFile1, "lblFile1");
            this.lblFile1.Name = "lblFile1";
            // 
            // btnRead
            // 
            this.btnRead.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnRead, "btnRead");
            this.btnRead.Name = "btnRead";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // lblFile2
            // 
            resources.ApplyResources(this.lblFile2, "lblFile2");
            this.lblFile2.Name = "lblFile2";
            // 
            // TextBox1
            // 
            this.TextBox1.AllowDrop = true;
            resources.ApplyResources(this.TextBox1, "TextBox1");
            this.TextBox1.Name = "TextBox1";
            // 
            // TextBox2
            // 
            this.TextBox2.AllowDrop = true;
            resources.ApplyResources(this.TextBox2, "TextBox2");
            this.TextBox2.Name = "TextBox2";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuKeySearch,
            this.画面分割切り替えToolStripMenuItem,
            this.ToolStripMenuItemVerInfo});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // MenuKeySearch
            // 
            this.MenuKeySearch.Name = "MenuKeySearch";
            resources.ApplyResources(this.MenuKeySearch, "MenuKeySearch");
            this.MenuKeySearch.Click += new System.EventHandler(this.MenuKeySearch_Click);
            // 
            // 画面分割切り替えToolStripMenuItem
            // 
            this.画面分割切り替えToolStripMenuItem.Name = "画面分割切り替えToolStripMenuItem";
            resources.ApplyResources(this.画面分割切り替えToolStripMenuItem, "画面分割切り替えToolStripMenuItem");
            this.画面分割切り替えToolStripMenuItem.Click += new System.EventHandler(this.画面分割切り替えToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemVerInfo
            // 
            this.ToolStripMenuItemVerInfo.Name = "ToolStripMenuItemVerInfo";
            resources.ApplyResources(this.ToolStripMenuItemVerInfo, "ToolStripMenuItemVerInfo");
            this.ToolStripMenuItemVerInfo.Click += new System.EventHandler(this.ToolStripMenuItemVerInfo_Click);
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.SizeChanged += new System.EventHandler(this.FormMain_SizeChanged);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView2)).EndInit();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.TextBox TextBox2;
        internal System.Windows.Forms.TextBox TextBox1;
        internal System.Windows.Forms.Label lblFile2;
        internal System.Windows.Forms.Label lblFile1;
        internal System.Windows.Forms.Button btnRead;
        internal System.Windows.Forms.DataGridView DataGridView2;
        internal System.Windows.Forms.DataGridView DataGridView1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemVerInfo;
        private System.Windows.Forms.Button btnCsvSelect2;
        private System.Windows.Forms.Button btnCsvSelect1;
        private System.Windows.Forms.Label lblDebug;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.StatusStrip statusStrip2;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel2;
        private System.Windows.Forms.ToolStripMenuItem MenuKeySearch;
        private System.Windows.Forms.CheckBox chkNoHeader;
        private System.Windows.Forms.ToolStripMenuItem 画面分割切り替えToolStripMenuItem;
    }
}
