namespace EasySTBLmanager
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openPackageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fNVHashToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.DataGridView TextList_dataGridView;
        private System.Windows.Forms.TabControl STBL_tabControl;
        private System.Windows.Forms.TabPage Languages_tabPage;
        private System.Windows.Forms.TabPage Strings_tabPage;
        private System.Windows.Forms.ProgressBar TextList_progressBar;
        private System.Windows.Forms.TabPage AddString_tabPage;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView STBLlist_dataGridView;
        private System.Windows.Forms.DataGridView Languages_dataGridView;
        private System.Windows.Forms.Button AddSTBL_button;
        private System.Windows.Forms.ToolStripMenuItem nameSTBLFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setPrimaryLanguageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsPackageToolStripMenuItem;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox AddStringKeyText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView AddString_dataGridView;
        private System.Windows.Forms.TextBox AddStringKeyValue;
        private System.Windows.Forms.Button AddStringEnglishCopy_button;
        private System.Windows.Forms.Button AddStringPrefLangCopy_button;
        private System.Windows.Forms.Button AddStringGo_button;
        private System.Windows.Forms.Button AddStringCancel_button;
        private System.Windows.Forms.DataGridViewTextBoxColumn Language;
        private System.Windows.Forms.DataGridViewTextBoxColumn Translation;
        private System.Windows.Forms.DataGridViewTextBoxColumn STBLnum;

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
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openPackageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsPackageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fNVHashToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nameSTBLFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setPrimaryLanguageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TextList_dataGridView = new System.Windows.Forms.DataGridView();
            this.STBL_tabControl = new System.Windows.Forms.TabControl();
            this.Languages_tabPage = new System.Windows.Forms.TabPage();
            this.Languages_dataGridView = new System.Windows.Forms.DataGridView();
            this.Strings_tabPage = new System.Windows.Forms.TabPage();
            this.AddString_tabPage = new System.Windows.Forms.TabPage();
            this.AddStringCancel_button = new System.Windows.Forms.Button();
            this.AddStringGo_button = new System.Windows.Forms.Button();
            this.AddStringPrefLangCopy_button = new System.Windows.Forms.Button();
            this.AddStringEnglishCopy_button = new System.Windows.Forms.Button();
            this.AddString_dataGridView = new System.Windows.Forms.DataGridView();
            this.Language = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Translation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.STBLnum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddStringKeyValue = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.AddStringKeyText = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TextList_progressBar = new System.Windows.Forms.ProgressBar();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.AddSTBL_button = new System.Windows.Forms.Button();
            this.STBLlist_dataGridView = new System.Windows.Forms.DataGridView();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TextList_dataGridView)).BeginInit();
            this.STBL_tabControl.SuspendLayout();
            this.Languages_tabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Languages_dataGridView)).BeginInit();
            this.Strings_tabPage.SuspendLayout();
            this.AddString_tabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AddString_dataGridView)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.STBLlist_dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openPackageToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsPackageToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(41, 23);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openPackageToolStripMenuItem
            // 
            this.openPackageToolStripMenuItem.Name = "openPackageToolStripMenuItem";
            this.openPackageToolStripMenuItem.Size = new System.Drawing.Size(179, 24);
            this.openPackageToolStripMenuItem.Text = "Open Package";
            this.openPackageToolStripMenuItem.Click += new System.EventHandler(this.PackageOpen_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(179, 24);
            this.saveToolStripMenuItem.Text = "Save Package";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.PackageSave_Click);
            // 
            // saveAsPackageToolStripMenuItem
            // 
            this.saveAsPackageToolStripMenuItem.Name = "saveAsPackageToolStripMenuItem";
            this.saveAsPackageToolStripMenuItem.Size = new System.Drawing.Size(179, 24);
            this.saveAsPackageToolStripMenuItem.Text = "Save As Package";
            this.saveAsPackageToolStripMenuItem.Click += new System.EventHandler(this.saveAsPackageToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(179, 24);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.Exit_click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fNVHashToolStripMenuItem,
            this.nameSTBLFilesToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(53, 23);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // fNVHashToolStripMenuItem
            // 
            this.fNVHashToolStripMenuItem.Name = "fNVHashToolStripMenuItem";
            this.fNVHashToolStripMenuItem.Size = new System.Drawing.Size(174, 24);
            this.fNVHashToolStripMenuItem.Text = "FNV Hash";
            this.fNVHashToolStripMenuItem.Click += new System.EventHandler(this.fNVHashToolStripMenuItem_Click);
            // 
            // nameSTBLFilesToolStripMenuItem
            // 
            this.nameSTBLFilesToolStripMenuItem.Enabled = false;
            this.nameSTBLFilesToolStripMenuItem.Name = "nameSTBLFilesToolStripMenuItem";
            this.nameSTBLFilesToolStripMenuItem.Size = new System.Drawing.Size(174, 24);
            this.nameSTBLFilesToolStripMenuItem.Text = "Name STBL files";
            this.nameSTBLFilesToolStripMenuItem.Click += new System.EventHandler(this.nameFiles_button_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(59, 23);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1006, 27);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setPrimaryLanguageToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(70, 23);
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // setPrimaryLanguageToolStripMenuItem
            // 
            this.setPrimaryLanguageToolStripMenuItem.Name = "setPrimaryLanguageToolStripMenuItem";
            this.setPrimaryLanguageToolStripMenuItem.Size = new System.Drawing.Size(221, 24);
            this.setPrimaryLanguageToolStripMenuItem.Text = "Set Preferred Language";
            this.setPrimaryLanguageToolStripMenuItem.Click += new System.EventHandler(this.setPrimaryLanguageToolStripMenuItem_Click);
            // 
            // TextList_dataGridView
            // 
            this.TextList_dataGridView.AllowUserToAddRows = false;
            this.TextList_dataGridView.AllowUserToDeleteRows = false;
            this.TextList_dataGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.TextList_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TextList_dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextList_dataGridView.Location = new System.Drawing.Point(3, 3);
            this.TextList_dataGridView.Name = "TextList_dataGridView";
            this.TextList_dataGridView.ReadOnly = true;
            this.TextList_dataGridView.RowHeadersVisible = false;
            this.TextList_dataGridView.RowTemplate.Height = 24;
            this.TextList_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.TextList_dataGridView.Size = new System.Drawing.Size(992, 485);
            this.TextList_dataGridView.TabIndex = 0;
            // 
            // STBL_tabControl
            // 
            this.STBL_tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.STBL_tabControl.Controls.Add(this.Languages_tabPage);
            this.STBL_tabControl.Controls.Add(this.Strings_tabPage);
            this.STBL_tabControl.Controls.Add(this.AddString_tabPage);
            this.STBL_tabControl.Location = new System.Drawing.Point(0, 0);
            this.STBL_tabControl.Name = "STBL_tabControl";
            this.STBL_tabControl.SelectedIndex = 0;
            this.STBL_tabControl.Size = new System.Drawing.Size(1006, 520);
            this.STBL_tabControl.TabIndex = 2;
            // 
            // Languages_tabPage
            // 
            this.Languages_tabPage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Languages_tabPage.Controls.Add(this.Languages_dataGridView);
            this.Languages_tabPage.Location = new System.Drawing.Point(4, 25);
            this.Languages_tabPage.Name = "Languages_tabPage";
            this.Languages_tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Languages_tabPage.Size = new System.Drawing.Size(998, 491);
            this.Languages_tabPage.TabIndex = 0;
            this.Languages_tabPage.Text = "Language List";
            this.Languages_tabPage.UseVisualStyleBackColor = true;
            // 
            // Languages_dataGridView
            // 
            this.Languages_dataGridView.AllowUserToAddRows = false;
            this.Languages_dataGridView.AllowUserToDeleteRows = false;
            this.Languages_dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Languages_dataGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.Languages_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Languages_dataGridView.Location = new System.Drawing.Point(-1, 0);
            this.Languages_dataGridView.Name = "Languages_dataGridView";
            this.Languages_dataGridView.ReadOnly = true;
            this.Languages_dataGridView.RowTemplate.Height = 24;
            this.Languages_dataGridView.Size = new System.Drawing.Size(1003, 491);
            this.Languages_dataGridView.TabIndex = 0;
            // 
            // Strings_tabPage
            // 
            this.Strings_tabPage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Strings_tabPage.Controls.Add(this.TextList_dataGridView);
            this.Strings_tabPage.Location = new System.Drawing.Point(4, 25);
            this.Strings_tabPage.Name = "Strings_tabPage";
            this.Strings_tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Strings_tabPage.Size = new System.Drawing.Size(998, 491);
            this.Strings_tabPage.TabIndex = 1;
            this.Strings_tabPage.Text = "Strings List";
            this.Strings_tabPage.UseVisualStyleBackColor = true;
            // 
            // AddString_tabPage
            // 
            this.AddString_tabPage.Controls.Add(this.AddStringCancel_button);
            this.AddString_tabPage.Controls.Add(this.AddStringGo_button);
            this.AddString_tabPage.Controls.Add(this.AddStringPrefLangCopy_button);
            this.AddString_tabPage.Controls.Add(this.AddStringEnglishCopy_button);
            this.AddString_tabPage.Controls.Add(this.AddString_dataGridView);
            this.AddString_tabPage.Controls.Add(this.AddStringKeyValue);
            this.AddString_tabPage.Controls.Add(this.label3);
            this.AddString_tabPage.Controls.Add(this.label2);
            this.AddString_tabPage.Controls.Add(this.AddStringKeyText);
            this.AddString_tabPage.Controls.Add(this.label1);
            this.AddString_tabPage.Location = new System.Drawing.Point(4, 25);
            this.AddString_tabPage.Name = "AddString_tabPage";
            this.AddString_tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.AddString_tabPage.Size = new System.Drawing.Size(998, 491);
            this.AddString_tabPage.TabIndex = 2;
            this.AddString_tabPage.Text = "Add a String";
            this.AddString_tabPage.UseVisualStyleBackColor = true;
            // 
            // AddStringCancel_button
            // 
            this.AddStringCancel_button.Location = new System.Drawing.Point(180, 459);
            this.AddStringCancel_button.Name = "AddStringCancel_button";
            this.AddStringCancel_button.Size = new System.Drawing.Size(156, 29);
            this.AddStringCancel_button.TabIndex = 9;
            this.AddStringCancel_button.Text = "Cancel";
            this.AddStringCancel_button.UseVisualStyleBackColor = true;
            this.AddStringCancel_button.Click += new System.EventHandler(this.AddStringCancel_button_Click);
            // 
            // AddStringGo_button
            // 
            this.AddStringGo_button.Location = new System.Drawing.Point(12, 459);
            this.AddStringGo_button.Name = "AddStringGo_button";
            this.AddStringGo_button.Size = new System.Drawing.Size(156, 29);
            this.AddStringGo_button.TabIndex = 8;
            this.AddStringGo_button.Text = "Add String";
            this.AddStringGo_button.UseVisualStyleBackColor = true;
            this.AddStringGo_button.Click += new System.EventHandler(this.AddStringGo_button_Click);
            // 
            // AddStringPrefLangCopy_button
            // 
            this.AddStringPrefLangCopy_button.Location = new System.Drawing.Point(637, 459);
            this.AddStringPrefLangCopy_button.Name = "AddStringPrefLangCopy_button";
            this.AddStringPrefLangCopy_button.Size = new System.Drawing.Size(351, 29);
            this.AddStringPrefLangCopy_button.TabIndex = 7;
            this.AddStringPrefLangCopy_button.Text = "Copy preferred language to empty translations";
            this.AddStringPrefLangCopy_button.UseVisualStyleBackColor = true;
            this.AddStringPrefLangCopy_button.Click += new System.EventHandler(this.AddStringPrefLangCopy_button_Click);
            // 
            // AddStringEnglishCopy_button
            // 
            this.AddStringEnglishCopy_button.Location = new System.Drawing.Point(348, 459);
            this.AddStringEnglishCopy_button.Name = "AddStringEnglishCopy_button";
            this.AddStringEnglishCopy_button.Size = new System.Drawing.Size(277, 29);
            this.AddStringEnglishCopy_button.TabIndex = 6;
            this.AddStringEnglishCopy_button.Text = "Copy English to empty translations";
            this.AddStringEnglishCopy_button.UseVisualStyleBackColor = true;
            this.AddStringEnglishCopy_button.Click += new System.EventHandler(this.AddStringEnglishCopy_button_Click);
            // 
            // AddString_dataGridView
            // 
            this.AddString_dataGridView.AllowUserToAddRows = false;
            this.AddString_dataGridView.AllowUserToDeleteRows = false;
            this.AddString_dataGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.AddString_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.AddString_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Language,
            this.Translation,
            this.STBLnum});
            this.AddString_dataGridView.Location = new System.Drawing.Point(12, 35);
            this.AddString_dataGridView.Name = "AddString_dataGridView";
            this.AddString_dataGridView.RowHeadersVisible = false;
            this.AddString_dataGridView.RowTemplate.Height = 24;
            this.AddString_dataGridView.Size = new System.Drawing.Size(978, 418);
            this.AddString_dataGridView.TabIndex = 5;
            // 
            // Language
            // 
            this.Language.HeaderText = "Language";
            this.Language.Name = "Language";
            this.Language.ReadOnly = true;
            this.Language.Width = 225;
            // 
            // Translation
            // 
            this.Translation.HeaderText = "Displayed Text";
            this.Translation.Name = "Translation";
            this.Translation.Width = 730;
            // 
            // STBLnum
            // 
            this.STBLnum.HeaderText = "STBLnum";
            this.STBLnum.Name = "STBLnum";
            this.STBLnum.ReadOnly = true;
            this.STBLnum.Visible = false;
            // 
            // AddStringKeyValue
            // 
            this.AddStringKeyValue.Location = new System.Drawing.Point(843, 7);
            this.AddStringKeyValue.Name = "AddStringKeyValue";
            this.AddStringKeyValue.Size = new System.Drawing.Size(147, 22);
            this.AddStringKeyValue.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(714, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(133, 17);
            this.label3.TabIndex = 3;
            this.label3.Text = "Key Hashed Value: ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(663, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "<OR>";
            // 
            // AddStringKeyText
            // 
            this.AddStringKeyText.Location = new System.Drawing.Point(131, 7);
            this.AddStringKeyText.Name = "AddStringKeyText";
            this.AddStringKeyText.Size = new System.Drawing.Size(522, 22);
            this.AddStringKeyText.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Key Text to Hash: ";
            // 
            // TextList_progressBar
            // 
            this.TextList_progressBar.Location = new System.Drawing.Point(4, 519);
            this.TextList_progressBar.Name = "TextList_progressBar";
            this.TextList_progressBar.Size = new System.Drawing.Size(998, 18);
            this.TextList_progressBar.TabIndex = 2;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.AddSTBL_button);
            this.splitContainer1.Panel1.Controls.Add(this.STBLlist_dataGridView);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.STBL_tabControl);
            this.splitContainer1.Panel2.Controls.Add(this.TextList_progressBar);
            this.splitContainer1.Size = new System.Drawing.Size(1006, 626);
            this.splitContainer1.SplitterDistance = 85;
            this.splitContainer1.TabIndex = 3;
            // 
            // AddSTBL_button
            // 
            this.AddSTBL_button.Location = new System.Drawing.Point(410, 50);
            this.AddSTBL_button.Name = "AddSTBL_button";
            this.AddSTBL_button.Size = new System.Drawing.Size(186, 30);
            this.AddSTBL_button.TabIndex = 5;
            this.AddSTBL_button.Text = "Add STBL";
            this.AddSTBL_button.UseVisualStyleBackColor = true;
            this.AddSTBL_button.Visible = false;
            this.AddSTBL_button.Click += new System.EventHandler(this.AddSTBL_button_Click);
            // 
            // STBLlist_dataGridView
            // 
            this.STBLlist_dataGridView.AllowUserToAddRows = false;
            this.STBLlist_dataGridView.AllowUserToDeleteRows = false;
            this.STBLlist_dataGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.STBLlist_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.STBLlist_dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STBLlist_dataGridView.Location = new System.Drawing.Point(0, 0);
            this.STBLlist_dataGridView.Name = "STBLlist_dataGridView";
            this.STBLlist_dataGridView.ReadOnly = true;
            this.STBLlist_dataGridView.RowTemplate.Height = 24;
            this.STBLlist_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.STBLlist_dataGridView.Size = new System.Drawing.Size(1006, 85);
            this.STBLlist_dataGridView.TabIndex = 4;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1006, 626);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.splitContainer1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "Easy STBL Manager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TextList_dataGridView)).EndInit();
            this.STBL_tabControl.ResumeLayout(false);
            this.Languages_tabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Languages_dataGridView)).EndInit();
            this.Strings_tabPage.ResumeLayout(false);
            this.AddString_tabPage.ResumeLayout(false);
            this.AddString_tabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AddString_dataGridView)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.STBLlist_dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
