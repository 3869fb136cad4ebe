using System;
using System.Windows.Forms;

namespace EasySTBLmanager {
    public partial class EditLangForm : Form {
        public EditLangForm() {
            InitializeComponent();
        }

        /// <summary>
        /// Shows one row per entry of strings beside the default language's text at the same index.
        /// Returns the edited texts in the same order, or null on Cancel.
        /// </summary>
        public string[] ShowAndReturnData(string[] defaultStrings, string[] strings, string languageName) {
            Text = "Edit " + languageName;
            Language_label.Text = "Translations in " + languageName + ":";
            for (int i = 0; i < strings.Length; i++) {
                Strings_dataGridView.Rows.Add(i < defaultStrings.Length ? defaultStrings[i] : "", strings[i]);
            }
            if (ShowDialog() != DialogResult.OK) {
                return null;
            }
            Strings_dataGridView.EndEdit();
            string[] result = new string[strings.Length];
            for (int i = 0; i < strings.Length; i++) {
                result[i] = Convert.ToString(Strings_dataGridView.Rows[i].Cells["EditText"].Value);
            }
            return result;
        }
    }
}
