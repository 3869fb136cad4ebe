using System;
using System.Windows.Forms;

namespace EasySTBLmanager {
    public partial class AddSTBLForm : Form {
        public AddSTBLForm() {
            InitializeComponent();
            for (int l = 0; l < 23; l++) {
                LangList_dataGridView.Rows.Add(false, MainForm.CountryName(l));
            }
        }

        /// <summary>
        /// Returns the set's name in [0] and, in [1 + slot], whether that language is ticked; null
        /// on Cancel.
        /// </summary>
        public object[] ShowAndReturnData() {
            if (ShowDialog() != DialogResult.OK) {
                return null;
            }
            LangList_dataGridView.EndEdit();
            object[] data = new object[24];
            data[0] = Name_textBox.Text;
            for (int l = 0; l < 23; l++) {
                data[l + 1] = (bool)LangList_dataGridView.Rows[l].Cells["LanguageSelected"].Value;
            }
            return data;
        }
    }
}
