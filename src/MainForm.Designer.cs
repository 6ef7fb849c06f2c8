namespace AppGenGUI
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmdCreate = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tvBrowse = new System.Windows.Forms.TreeView();
            this.mnuBrowseView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cmbSearch = new System.Windows.Forms.ComboBox();
            this.cmdSearch = new System.Windows.Forms.Button();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.tvSearch = new System.Windows.Forms.TreeView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNewDDS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLoadDDS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.importToBrowseViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToCreateViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.tvOutput = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.familyFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.ddsFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.tabPage1.SuspendLayout();
            this.mnuBrowseView.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdCreate
            // 
            this.cmdCreate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCreate.Location = new System.Drawing.Point(613, 536);
            this.cmdCreate.Name = "cmdCreate";
            this.cmdCreate.Size = new System.Drawing.Size(96, 22);
            this.cmdCreate.TabIndex = 2;
            this.cmdCreate.Text = "Create";
            this.cmdCreate.Click += new System.EventHandler(this.cmdCreate_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tvBrowse);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(336, 477);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Browse View";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tvBrowse
            // 
            this.tvBrowse.AllowDrop = true;
            this.tvBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvBrowse.Location = new System.Drawing.Point(0, 0);
            this.tvBrowse.Name = "tvBrowse";
            this.tvBrowse.ShowNodeToolTips = true;
            this.tvBrowse.Size = new System.Drawing.Size(336, 477);
            this.tvBrowse.TabIndex = 16;
            this.tvBrowse.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvBrowse_DragEnter);
            this.tvBrowse.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvBrowse_ItemDrag);
            // 
            // mnuBrowseView
            // 
            this.mnuBrowseView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDelete});
            this.mnuBrowseView.Name = "mnuBrowseView";
            this.mnuBrowseView.Size = new System.Drawing.Size(117, 26);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Size = new System.Drawing.Size(116, 22);
            this.mnuDelete.Text = "Delete";
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 27);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(344, 503);
            this.tabControl1.TabIndex = 11;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cmbSearch);
            this.tabPage2.Controls.Add(this.cmdSearch);
            this.tabPage2.Controls.Add(this.txtSearch);
            this.tabPage2.Controls.Add(this.tvSearch);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(336, 477);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Search View";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // cmbSearch
            // 
            this.cmbSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch.FormattingEnabled = true;
            this.cmbSearch.Items.AddRange(new object[] {
            "Family",
            "Genus",
            "Product"});
            this.cmbSearch.Location = new System.Drawing.Point(3, 6);
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new System.Drawing.Size(64, 21);
            this.cmbSearch.TabIndex = 0;
            this.cmbSearch.SelectedIndexChanged += new System.EventHandler(this.cmbSearch_SelectedIndexChanged);
            // 
            // cmdSearch
            // 
            this.cmdSearch.Location = new System.Drawing.Point(276, 6);
            this.cmdSearch.Name = "cmdSearch";
            this.cmdSearch.Size = new System.Drawing.Size(57, 23);
            this.cmdSearch.TabIndex = 2;
            this.cmdSearch.Text = "Search";
            this.cmdSearch.UseVisualStyleBackColor = true;
            this.cmdSearch.Click += new System.EventHandler(this.cmdSearch_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.AcceptsReturn = true;
            this.txtSearch.Location = new System.Drawing.Point(69, 7);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(201, 20);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtSearch_PreviewKeyDown);
            // 
            // tvSearch
            // 
            this.tvSearch.Location = new System.Drawing.Point(0, 32);
            this.tvSearch.Name = "tvSearch";
            this.tvSearch.ShowNodeToolTips = true;
            this.tvSearch.Size = new System.Drawing.Size(336, 449);
            this.tvSearch.TabIndex = 3;
            this.tvSearch.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvSearch_DragEnter);
            this.tvSearch.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvSearch_ItemDrag);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "xml";
            this.saveFileDialog.Filter = "XML file (*.xml)|*.xml|All files (*.*)|*.*";
            // 
            // menuStrip
            // 
            this.menuStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Padding = new System.Windows.Forms.Padding(0);
            this.menuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuStrip.Size = new System.Drawing.Size(725, 24);
            this.menuStrip.TabIndex = 8;
            this.menuStrip.Text = "menuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNewDDS,
            this.mnuLoadDDS,
            this.toolStripSeparator1,
            this.importToBrowseViewToolStripMenuItem,
            this.importToCreateViewToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 24);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // mnuNewDDS
            // 
            this.mnuNewDDS.Name = "mnuNewDDS";
            this.mnuNewDDS.Size = new System.Drawing.Size(182, 22);
            this.mnuNewDDS.Text = "New DDS";
            this.mnuNewDDS.Click += new System.EventHandler(this.mnuNewDDS_Click);
            // 
            // mnuLoadDDS
            // 
            this.mnuLoadDDS.Name = "mnuLoadDDS";
            this.mnuLoadDDS.Size = new System.Drawing.Size(182, 22);
            this.mnuLoadDDS.Text = "Load DDS";
            this.mnuLoadDDS.Click += new System.EventHandler(this.mnuLoadDDS_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(179, 6);
            // 
            // importToBrowseViewToolStripMenuItem
            // 
            this.importToBrowseViewToolStripMenuItem.Name = "importToBrowseViewToolStripMenuItem";
            this.importToBrowseViewToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.importToBrowseViewToolStripMenuItem.Text = "Import to Browse View";
            this.importToBrowseViewToolStripMenuItem.Click += new System.EventHandler(this.importToBrowseViewToolStripMenuItem_Click);
            // 
            // importToCreateViewToolStripMenuItem
            // 
            this.importToCreateViewToolStripMenuItem.Name = "importToCreateViewToolStripMenuItem";
            this.importToCreateViewToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.importToCreateViewToolStripMenuItem.Text = "Import to Create View";
            this.importToCreateViewToolStripMenuItem.Click += new System.EventHandler(this.importToCreateViewToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(179, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // importFileDialog
            // 
            this.importFileDialog.DefaultExt = "xml";
            this.importFileDialog.Filter = "XML file (*.xml)|*.xml|All files (*.*)|*.*";
            this.importFileDialog.Multiselect = true;
            // 
            // tvOutput
            // 
            this.tvOutput.AllowDrop = true;
            this.tvOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvOutput.Location = new System.Drawing.Point(373, 49);
            this.tvOutput.Name = "tvOutput";
            this.tvOutput.ShowNodeToolTips = true;
            this.tvOutput.Size = new System.Drawing.Size(336, 481);
            this.tvOutput.TabIndex = 12;
            this.tvOutput.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvOutput_DragDrop);
            this.tvOutput.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvOutput_NodeMouseClick);
            this.tvOutput.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvOutput_DragEnter);
            this.tvOutput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvOutput_KeyDown);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(370, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Create View";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "XML file (*.xml)|*.xml|All files (*.*)|*.*";
            // 
            // familyFolderDialog
            // 
            this.familyFolderDialog.Description = "Select the folder for the Family XML files";
            this.familyFolderDialog.ShowNewFolderButton = false;
            // 
            // ddsFolderDialog
            // 
            this.ddsFolderDialog.Description = "Select the folder for DDS XML files";
            this.ddsFolderDialog.ShowNewFolderButton = false;
            // 
            // MainForm
            // 
            this.AcceptButton = this.cmdCreate;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(725, 567);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tvOutput);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.cmdCreate);
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "DDS Creator";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tabPage1.ResumeLayout(false);
            this.mnuBrowseView.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button cmdCreate;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button cmdSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip mnuBrowseView;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;
        private System.Windows.Forms.TreeView tvSearch;
        private System.Windows.Forms.TreeView tvOutput;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TreeView tvBrowse;
        public System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importToBrowseViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importToCreateViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog importFileDialog;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.ComboBox cmbSearch;
        private frmCreate createForm;
        private System.Windows.Forms.ToolStripMenuItem mnuNewDDS;
        private System.Windows.Forms.ToolStripMenuItem mnuLoadDDS;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        public System.Windows.Forms.FolderBrowserDialog familyFolderDialog;
        public System.Windows.Forms.FolderBrowserDialog ddsFolderDialog;
    }
}
