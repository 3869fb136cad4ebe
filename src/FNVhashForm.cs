/*
 * Dialog that shows both FNV hashes of the typed text in hex, recomputed on every edit.
 */
using Xmods.Tools;
using System;
using System.Windows.Forms;

namespace EasySTBLmanager {
    public partial class FNVhashForm : Form {
        public FNVhashForm() {
            InitializeComponent();
            // Fills both boxes once at start, so the empty input's hashes show before any typing.
            Input_textBox_TextChanged(this, EventArgs.Empty);
        }

        private void Input_textBox_TextChanged(object sender, EventArgs e) {
            FNV32_textBox.Text = FNVhash.FNV32(Input_textBox.Text).ToString("X8");
            FNV64_textBox.Text = FNVhash.FNV64(Input_textBox.Text).ToString("X16");
        }
    }
}
