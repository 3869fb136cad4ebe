namespace EasySTBLmanager
{
    partial class SelectPrimLangForm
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
            this.LangList_dataGridView = new System.Windows.Forms.DataGridView();
            this.LanguageSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.LanguageName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.Cancel_button = new System.Windows.Forms.Button();
            this.Select_button = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.LangList_dataGridView)).BeginInit();
            this.SuspendLayout();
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
            this.LangList_dataGridView.Location = new System.Drawing.Point(9, 33);
            this.LangList_dataGridView.Name = "LangList_dataGridView";
            this.LangList_dataGridView.RowHeadersVisible = false;
            this.LangList_dataGridView.RowTemplate.Height = 24;
            this.LangList_dataGridView.Size = new System.Drawing.Size(287, 467);
            this.LangList_dataGridView.TabIndex = 5;
            this.LangList_dataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.LangList_dataGridView_CellContentClick);
            // 
            // LanguageSelected
            // 
            this.LanguageSelected.HeaderText = "";
            this.LanguageSelected.Name = "LanguageSelected";
            this.LanguageSelected.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.LanguageSelected.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // LanguageName
            // 
            this.LanguageName.HeaderText = "";
            this.LanguageName.Name = "LanguageName";
            this.LanguageName.ReadOnly = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(209, 17);
            this.label1.TabIndex = 6;
            this.label1.Text = "Select your preferred language:";
            // 
            // Cancel_button
            // 
            this.Cancel_button.Location = new System.Drawing.Point(156, 507);
            this.Cancel_button.Name = "Cancel_button";
            this.Cancel_button.Size = new System.Drawing.Size(140, 26);
            this.Cancel_button.TabIndex = 8;
            this.Cancel_button.Text = "Cancel";
            this.Cancel_button.UseVisualStyleBackColor = true;
            this.Cancel_button.Click += new System.EventHandler(this.Cancel_button_Click);
            // 
            // Select_button
            // 
            this.Select_button.Location = new System.Drawing.Point(9, 507);
            this.Select_button.Name = "Select_button";
            this.Select_button.Size = new System.Drawing.Size(140, 26);
            this.Select_button.TabIndex = 7;
            this.Select_button.Text = "Select";
            this.Select_button.UseVisualStyleBackColor = true;
            this.Select_button.Click += new System.EventHandler(this.Select_button_Click);
            // 
            // SelectPrimLangForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(308, 545);
            this.Controls.Add(this.Cancel_button);
            this.Controls.Add(this.Select_button);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LangList_dataGridView);
            this.Name = "SelectPrimLangForm";
            this.Text = "Select Primary Language";
            ((System.ComponentModel.ISupportInitialize)(this.LangList_dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView LangList_dataGridView;
        private System.Windows.Forms.DataGridViewCheckBoxColumn LanguageSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn LanguageName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button Cancel_button;
        private System.Windows.Forms.Button Select_button;
    }
}
