using System;
using System.Windows.Forms;

namespace EasySTBLmanager {
    public partial class StringsListForm : Form {
        public StringsListForm() {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the key's text in every slot whose entry is not null. Returns the edited texts by
        /// slot (null for the slots not shown), an empty array on Delete, or null on Cancel.
        /// </summary>
        public string[] ShowAndReturnData(string[] strings, ulong key) {
            Key_label.Text = "Key: " + key.ToString("X16");
            for (int i = 0; i < strings.Length; i++) {
                if (strings[i] != null) {
                    Strings_dataGridView.Rows.Add(MainForm.CountryName(i), strings[i], i.ToString());
                }
            }
            DialogResult res = ShowDialog();
            if (res == DialogResult.Abort) {
                return new string[0];
            }
            if (res != DialogResult.OK) {
                return null;
            }
            Strings_dataGridView.EndEdit();
            string[] result = new string[strings.Length];
            foreach (DataGridViewRow row in Strings_dataGridView.Rows) {
                result[int.Parse(row.Cells["LangIndex"].Value.ToString())] = Convert.ToString(row.Cells["LanguageText"].Value);
            }
            return result;
        }
    }
}
