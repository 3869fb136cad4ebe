/*
 * Lets the user pick one primary language from a 23-row checkbox list and saves it. The
 * constructor fills the grid, shows itself modally, and on OK stores the first checked row's index
 * in settings and MainForm.myLanguageCode; the click handler clears the other boxes when one is
 * checked.
 */
using Xmods.DataLib;
using System;
using System.Windows.Forms;

namespace EasySTBLmanager {
    public partial class SelectPrimLangForm : Form {
        public SelectPrimLangForm() {
            InitializeComponent();
            // The row index is the language code: the row matching the saved code starts checked,
            // and its name is the enum member with that value.
            int primLangCode = Properties.Settings.Default.PrimaryLanguage;
            object[] row = new object[2];
            for (int l = 0; l < 23; l++) {
                row[0] = l == primLangCode;
                row[1] = Enum.GetName(typeof(XmodsEnums.CountryNames), l);    //get LanguageName from enum
                LangList_dataGridView.Rows.Add(row);
            }
            // Any result other than OK leaves the settings unchanged.
            if (ShowDialog() != DialogResult.OK) {
                return;
            }

            // Only the first checked row is used.
            for (int l = 0; l < 23; l++) {
                if ((bool)LangList_dataGridView.Rows[l].Cells["LanguageSelected"].Value) {
                    Properties.Settings.Default.PrimaryLanguage = l;
                    Properties.Settings.Default.Save();
                    MainForm.myLanguageCode = l;
                    break;
                }
            }
        }

        private void LangList_dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            if (e.ColumnIndex != LangList_dataGridView.Columns["LanguageSelected"].Index) {
                return;
            }
            //remove all other checkboxes if this one is checked
            if ((bool)LangList_dataGridView.Rows[e.RowIndex].Cells["LanguageSelected"].Value == false) {
                for (int i = 0; i < 23; i++) {
                    if (i != e.RowIndex) { LangList_dataGridView.Rows[i].Cells["LanguageSelected"].Value = false; }
                }
            }
        }

        private void Select_button_Click(object sender, EventArgs e) {
            bool Selection=false;
            for (int l = 0; l < 23; l++) {
                if ((bool)LangList_dataGridView.Rows[l].Cells["LanguageSelected"].Value) {
                    Selection = true;
                    break;
                }
            }
            // With nothing checked, DialogResult stays unset and the dialog remains open.
            if (Selection) {
                DialogResult = DialogResult.OK;
            }
            else {
                MessageBox.Show("You must select a preferred language.");
            }
        }

        private void Cancel_button_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
        }
    }
}
