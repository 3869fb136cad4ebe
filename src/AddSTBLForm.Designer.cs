namespace EasySTBLmanager
{
    partial class AddSTBLForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.Name_textBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.LangList_dataGridView = new System.Windows.Forms.DataGridView();
            this.LanguageSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.LanguageName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OK_button = new System.Windows.Forms.Button();
            this.Cancel_button = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.LangList_dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "STBL group name:";
            // 
            // Name_textBox
            // 
            this.Name_textBox.Location = new System.Drawing.Point(9, 33);
            this.Name_textBox.Name = "Name_textBox";
            this.Name_textBox.Size = new System.Drawing.Size(287, 22);
            this.Name_textBox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(160, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "Languages to create:";
            // 
            // LangList_dataGridView
            // 
            this.LangList_dataGridView.AllowUserToAddRows = false;
            this.LangList_dataGridView.AllowUserToDeleteRows = false;
            this.LangList_dataGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.LangList_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.LangList_dataGridView.ColumnHeadersVisible = false;
            this.LangList_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LanguageSelected,
            this.LanguageName});
            this.LangList_dataGridView.Location = new System.Drawing.Point(9, 83);
            this.LangList_dataGridView.Name = "LangList_dataGridView";
            this.LangList_dataGridView.RowHeadersVisible = false;
            this.LangList_dataGridView.RowTemplate.Height = 24;
            this.LangList_dataGridView.Size = new System.Drawing.Size(287, 417);
            this.LangList_dataGridView.TabIndex = 3;
            // 
            // LanguageSelected
            // 
            this.LanguageSelected.HeaderText = "";
            this.LanguageSelected.Name = "LanguageSelected";
            this.LanguageSelected.Width = 30;
            // 
            // LanguageName
            // 
            this.LanguageName.HeaderText = "";
            this.LanguageName.Name = "LanguageName";
            this.LanguageName.ReadOnly = true;
            this.LanguageName.Width = 230;
            // 
            // OK_button
            // 
            this.OK_button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK_button.Location = new System.Drawing.Point(9, 507);
            this.OK_button.Name = "OK_button";
            this.OK_button.Size = new System.Drawing.Size(140, 26);
            this.OK_button.TabIndex = 4;
            this.OK_button.Text = "OK";
            this.OK_button.UseVisualStyleBackColor = true;
            // 
            // Cancel_button
            // 
            this.Cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_button.Location = new System.Drawing.Point(156, 507);
            this.Cancel_button.Name = "Cancel_button";
            this.Cancel_button.Size = new System.Drawing.Size(140, 26);
            this.Cancel_button.TabIndex = 5;
            this.Cancel_button.Text = "Cancel";
            this.Cancel_button.UseVisualStyleBackColor = true;
            // 
            // AddSTBLForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(308, 545);
            this.Controls.Add(this.Cancel_button);
            this.Controls.Add(this.OK_button);
            this.Controls.Add(this.LangList_dataGridView);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Name_textBox);
            this.Controls.Add(this.label1);
            this.Name = "AddSTBLForm";
            this.Text = "Add STBL";
            ((System.ComponentModel.ISupportInitialize)(this.LangList_dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox Name_textBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView LangList_dataGridView;
        private System.Windows.Forms.DataGridViewCheckBoxColumn LanguageSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn LanguageName;
        private System.Windows.Forms.Button OK_button;
        private System.Windows.Forms.Button Cancel_button;
    }
}
