namespace EasySTBLmanager
{
    partial class FNVhashForm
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
            this.Input_textBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.FNV32_textBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.FNV64_textBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Text to hash:";
            // 
            // Input_textBox
            // 
            this.Input_textBox.Location = new System.Drawing.Point(120, 12);
            this.Input_textBox.Name = "Input_textBox";
            this.Input_textBox.Size = new System.Drawing.Size(300, 22);
            this.Input_textBox.TabIndex = 1;
            this.Input_textBox.TextChanged += new System.EventHandler(this.Input_textBox_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "FNV 32:";
            // 
            // FNV32_textBox
            // 
            this.FNV32_textBox.Location = new System.Drawing.Point(120, 44);
            this.FNV32_textBox.Name = "FNV32_textBox";
            this.FNV32_textBox.ReadOnly = true;
            this.FNV32_textBox.Size = new System.Drawing.Size(300, 22);
            this.FNV32_textBox.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 17);
            this.label3.TabIndex = 4;
            this.label3.Text = "FNV 64:";
            // 
            // FNV64_textBox
            // 
            this.FNV64_textBox.Location = new System.Drawing.Point(120, 76);
            this.FNV64_textBox.Name = "FNV64_textBox";
            this.FNV64_textBox.ReadOnly = true;
            this.FNV64_textBox.Size = new System.Drawing.Size(300, 22);
            this.FNV64_textBox.TabIndex = 5;
            // 
            // FNVhashForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 112);
            this.Controls.Add(this.FNV64_textBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.FNV32_textBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Input_textBox);
            this.Controls.Add(this.label1);
            this.Name = "FNVhashForm";
            this.Text = "FNV Hash";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox Input_textBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox FNV32_textBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox FNV64_textBox;
    }
}
