namespace EasySTBLmanager
{
    partial class EditLangForm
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
            this.Strings_dataGridView = new System.Windows.Forms.DataGridView();
            this.DefaultText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EditText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Language_label = new System.Windows.Forms.Label();
            this.OK_button = new System.Windows.Forms.Button();
            this.Cancel_button = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.Strings_dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // Strings_dataGridView
            // 
            this.Strings_dataGridView.AllowUserToAddRows = false;
            this.Strings_dataGridView.AllowUserToDeleteRows = false;
            this.Strings_dataGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.Strings_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Strings_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DefaultText,
            this.EditText});
            this.Strings_dataGridView.Location = new System.Drawing.Point(9, 33);
            this.Strings_dataGridView.Name = "Strings_dataGridView";
            this.Strings_dataGridView.RowHeadersVisible = false;
            this.Strings_dataGridView.RowTemplate.Height = 24;
            this.Strings_dataGridView.Size = new System.Drawing.Size(880, 467);
            this.Strings_dataGridView.TabIndex = 0;
            // 
            // DefaultText
            // 
            this.DefaultText.HeaderText = "Default Language";
            this.DefaultText.Name = "DefaultText";
            this.DefaultText.ReadOnly = true;
            this.DefaultText.Width = 430;
            // 
            // EditText
            // 
            this.EditText.HeaderText = "Translation";
            this.EditText.Name = "EditText";
            this.EditText.Width = 430;
            // 
            // Language_label
            // 
            this.Language_label.AutoSize = true;
            this.Language_label.Location = new System.Drawing.Point(13, 13);
            this.Language_label.Name = "Language_label";
            this.Language_label.Size = new System.Drawing.Size(100, 17);
            this.Language_label.TabIndex = 1;
            // 
            // OK_button
            // 
            this.OK_button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK_button.Location = new System.Drawing.Point(9, 507);
            this.OK_button.Name = "OK_button";
            this.OK_button.Size = new System.Drawing.Size(140, 26);
            this.OK_button.TabIndex = 2;
            this.OK_button.Text = "OK";
            this.OK_button.UseVisualStyleBackColor = true;
            // 
            // Cancel_button
            // 
            this.Cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_button.Location = new System.Drawing.Point(156, 507);
            this.Cancel_button.Name = "Cancel_button";
            this.Cancel_button.Size = new System.Drawing.Size(140, 26);
            this.Cancel_button.TabIndex = 3;
            this.Cancel_button.Text = "Cancel";
            this.Cancel_button.UseVisualStyleBackColor = true;
            // 
            // EditLangForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(898, 545);
            this.Controls.Add(this.Cancel_button);
            this.Controls.Add(this.OK_button);
            this.Controls.Add(this.Language_label);
            this.Controls.Add(this.Strings_dataGridView);
            this.Name = "EditLangForm";
            this.Text = "Edit Language";
            ((System.ComponentModel.ISupportInitialize)(this.Strings_dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView Strings_dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn DefaultText;
        private System.Windows.Forms.DataGridViewTextBoxColumn EditText;
        private System.Windows.Forms.Label Language_label;
        private System.Windows.Forms.Button OK_button;
        private System.Windows.Forms.Button Cancel_button;
    }
}
