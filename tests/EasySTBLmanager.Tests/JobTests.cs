/*
 * Drives the whole program through its main window, one test per user job. The jobs cover opening
 * and switching sets, naming tables, editing, importing, exporting, copying and adding strings,
 * saving, closing and settings. Each test builds a fresh package with MakePackage and opens it. It
 * then acts through menus, private handlers or dialog answers queued with Run, and checks the
 * grids and the saved file read back through the package library. Tests that change the static
 * MainForm.myLanguageCode or the stored settings restore them in finally blocks, because later
 * tests expect English as the preferred language.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using EasySTBLmanager;
using EasySTBLmanager.Properties;
using Xmods.DataLib;
using Xmods.Tools;
using Xunit;
using static UI;

public class JobTests
{
    [Fact]
    public void Start_ShowsEmptyWindowWithSavingDisabled()
    {
        using (MainForm form = Start())
        {
            Assert.Equal(new[] { "File", "Tools", "Settings", "About" },
                Get<MenuStrip>(form, "menuStrip1").Items.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.Equal(0, Grid(form, "STBLlist_dataGridView").Rows.Count);
            Assert.Equal(new[] { "Language List", "Strings List", "Add a String" },
                Get<TabControl>(form, "STBL_tabControl").TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.False(Get<ToolStripMenuItem>(form, "saveToolStripMenuItem").Enabled);
            Assert.False(Get<ToolStripMenuItem>(form, "saveAsPackageToolStripMenuItem").Enabled);
            Assert.False(Get<TabPage>(form, "AddString_tabPage").Enabled);
        }
    }

    [Fact]
    public void OpenPackage_ListsSetsAndLoadsTheFirst()
    {
        using (MainForm form = Open(MakePackage("open.package")))
        {
            DataGridView sets = Grid(form, "STBLlist_dataGridView");
            // Sets are listed in package order and labelled type-group-instance. Only set A has a
            // name from the map, and the last column counts the strings in its table.
            Assert.Equal(new[] { "0x220557DA-0x00000000-0x00000000A1B2C3D4", "0x220557DA-0x000000B0-0x0000000055667788" }, Column(sets, 0));
            Assert.Equal(new[] { "Strings_ENG_US_0x00000000A1B2C3D4", "" }, Column(sets, 1));
            Assert.Equal(new[] { "2", "3" }, Column(sets, 2));
            // The language list comes from the first set, and the strings shown are its English
            // ones.
            Assert.Equal(new[] { "English", "French", "German" }, Column(Grid(form, "Languages_dataGridView"), 0));
            DataGridView strings = Grid(form, "TextList_dataGridView");
            Assert.Equal(new[] { "0000000000000001", "0000000000000002" }, Column(strings, 0));
            Assert.Equal(new[] { "Hello", "Goodbye" }, Column(strings, 1));

            string notPackage = TempPath("not.package");
            System.IO.File.WriteAllText(notPackage, "just text");
            // A file that is not a package produces exactly one message box, which is answered OK.
            Run(() => Menu(form, "openPackageToolStripMenuItem"), File(notPackage), Answer(DialogResult.OK));
            Assert.Equal("Unable to read valid package data from " + notPackage, Messages.Single());
        }
    }

    [Fact]
    public void SwitchSet_ShowsItsLanguagesAndStrings()
    {
        using (MainForm form = Open(MakePackage("switch.package")))
        {
            // Row 1 is set B; the click goes straight to the private CellClick handler.
            Cell(form, "STBLlist_dataGridView", "STBLlist_CellClick", "TGI", 1);
            Assert.Equal(new[] { "English", "French" }, Column(Grid(form, "Languages_dataGridView"), 0));
            DataGridView strings = Grid(form, "TextList_dataGridView");
            // Set B's keys follow 0xC0, as MakePackage wrote them.
            Assert.Equal(new[] { "00000000000000C1", "00000000000000C2", "00000000000000C3" }, Column(strings, 0));
            Assert.Equal(new[] { "Red chair", "Blue table", "Sofa" }, Column(strings, 1));
        }
    }

    [Fact]
    public void Save_WritesNameMapChangesEachTime()
    {
        string path = MakePackage("save.package");
        using (MainForm form = Open(path))
        {
            // Naming and then saving must clear the change flag. Naming again after switching to
            // set B must set it again, so that the second save writes set B's French name too.
            Menu(form, "nameSTBLFilesToolStripMenuItem");
            Menu(form, "saveToolStripMenuItem");
            Cell(form, "STBLlist_dataGridView", "STBLlist_CellClick", "TGI", 1);
            Menu(form, "nameSTBLFilesToolStripMenuItem");
            // Edits set B's first string in the dialog, and OK keeps the edit.
            Run(() => Cell(form, "TextList_dataGridView", "TextList_CellClick", "EditText", 0),
                Click("OK", f => Grid(f, "Strings_dataGridView").Rows[0].Cells[1].Value = "Chair"));
            Menu(form, "saveToolStripMenuItem");
            Assert.False(Get<bool>(form, "nMap_changed"));
            // Loading set B again still shows the edit after the save.
            Cell(form, "STBLlist_dataGridView", "STBLlist_CellClick", "TGI", 0);
            Cell(form, "STBLlist_dataGridView", "STBLlist_CellClick", "TGI", 1);
            Assert.Equal(new[] { "Chair", "Blue table", "Sofa" }, Column(Grid(form, "TextList_dataGridView"), 1));
            NameMap map = ReadMap(path);
            // The German name comes from the first naming pass and set B's French name from the
            // second, so both saves wrote the map.
            Assert.Equal("Strings_GER_DE_0x08000000A1B2C3D4", map.getName(SetA + 8 * Lang));
            Assert.Equal("Strings_FRE_FR_0x0700000055667788", map.getName(SetB + 7 * Lang));
        }
    }

    [Fact]
    public void SaveAs_WritesTheNewFileAndRefusesTheOpenOne()
    {
        string path = MakePackage("saveas.package"), target = TempPath("saveas-new.package");
        using (MainForm form = Open(path))
        {
            // Picking the open file itself brings up two more dialogs, answered Yes and then OK;
            // the last message box is the refusal.
            Run(() => Menu(form, "saveAsPackageToolStripMenuItem"), File(path), Answer(DialogResult.Yes), Answer(DialogResult.OK));
            Assert.Equal("You can't save the package over itself, that's asking for trouble!", Messages.Last());
            Run(() => Menu(form, "saveAsPackageToolStripMenuItem"), File(target));
            // The title now ends with the new path, and set B is read back from the new file.
            Assert.EndsWith(" : " + target, form.Text);
            Assert.Equal(new[] { "Red chair", "Blue table", "Sofa" }, ReadTable(target, SetB).TextStrings);
        }
    }

    [Fact]
    public void Close_AsksFirstWhenChangesArePending()
    {
        MainForm form = Open(MakePackage("close.package"));
        Menu(form, "nameSTBLFilesToolStripMenuItem");
        // Naming leaves changes pending, so Exit asks first, and Cancel keeps the window open.
        Run(() => Menu(form, "exitToolStripMenuItem"), Answer(DialogResult.Cancel));
        Assert.StartsWith("You have unsaved changes.", Messages.Single());
        Assert.False(form.IsDisposed);
        // Answering OK lets the close go ahead, so the form ends up disposed.
        Run(() => form.Close(), Answer(DialogResult.OK));
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void About_ShowsTheAboutMessage()
    {
        using (MainForm form = Start())
        {
            Run(() => Menu(form, "aboutToolStripMenuItem"), Answer(DialogResult.OK));
            // The version line must stand alone between line breaks in the about text.
            Assert.Contains(Environment.NewLine + "Version 1.0" + Environment.NewLine, Messages.Single());
        }
    }

    [Fact]
    public void PreferredLanguage_IsStoredInTheSettings()
    {
        using (MainForm form = Start())
        {
            try
            {
                // Three dialogs come in turn. The first is the language list, whose only checked
                // row, English at row 0, is unchecked before Select. Next comes the warning about
                // selecting nothing, and last the list again, with row 7 checked.
                Run(() => Menu(form, "setPrimaryLanguageToolStripMenuItem"),
                    Click("Select", f =>
                    {
                        DataGridView langs = Grid(f, "LangList_dataGridView");
                        // There are 23 language rows, and only the current preferred language,
                        // code 0, is checked.
                        Assert.Equal(23, langs.Rows.Count);
                        Assert.Equal(new[] { "True" }.Concat(Enumerable.Repeat("False", 22)), Column(langs, 0));
                        langs.Rows[0].Cells[0].Value = false;
                    }),
                    Answer(DialogResult.OK),
                    Click("Select", f => Grid(f, "LangList_dataGridView").Rows[7].Cells[0].Value = true));
                Assert.Equal("You must select a preferred language.", Messages.Single());
                Assert.Equal(7, MainForm.myLanguageCode);
                // Reloading reads the stored settings back, so the choice must have been saved and
                // not only held in memory.
                Settings.Default.Reload();
                Assert.Equal(7, Settings.Default.PrimaryLanguage);
            }
            finally
            {
                // Restores English as preferred, both in memory and in the saved settings, for the
                // tests that follow.
                Settings.Default.PrimaryLanguage = MainForm.myLanguageCode = 0;
                Settings.Default.Save();
            }
        }
    }

    [Fact]
    public void FNVHashTool_ShowsBothHashesOfTheText()
    {
        using (MainForm form = Start())
        {
            Menu(form, "fNVHashToolStripMenuItem");
            // The hash tool opens as a modeless form, so it is looked up among the open forms
            // instead of being answered through Run.
            using (Form tool = Application.OpenForms.OfType<FNVhashForm>().Single())
            {
                tool.Controls.Find("Input_textBox", true)[0].Text = "A";
                // Upper-case A gives the same values as "a" in DataTests, because the hashes
                // ignore case.
                Assert.Equal("050C5D7E", tool.Controls.Find("FNV32_textBox", true)[0].Text);
                Assert.Equal("AF63BD4C8601B7BE", tool.Controls.Find("FNV64_textBox", true)[0].Text);
            }
        }
    }

    [Fact]
    public void NameTables_CreatesTheNameMap()
    {
        string path = MakePackage("names.package", withMap: false);
        using (MainForm form = Open(path))
        {
            ToolStripMenuItem item = Get<ToolStripMenuItem>(form, "nameSTBLFilesToolStripMenuItem");
            // With no name map in the package, the item starts enabled and turns off once every
            // language has a name.
            Assert.True(item.Enabled);
            item.PerformClick();
            Assert.Equal(new[] { "Strings_ENG_US_0x00000000A1B2C3D4", "Strings_FRE_FR_0x07000000A1B2C3D4", "Strings_GER_DE_0x08000000A1B2C3D4" },
                Column(Grid(form, "Languages_dataGridView"), 1));
            Assert.False(item.Enabled);
            Menu(form, "saveToolStripMenuItem");
            // Saving creates the name map resource, and its German entry is read back from the
            // file.
            Assert.Equal("Strings_GER_DE_0x08000000A1B2C3D4", ReadMap(path).getName(SetA + 8 * Lang));
        }
    }

    [Fact]
    public void EditLanguage_WritesOKAndDropsCancel()
    {
        string path = MakePackage("editlang.package");
        using (MainForm form = Open(path))
        {
            Run(() => Cell(form, "Languages_dataGridView", "LanguageList_CellClick", "EditLang", 0),
                Click("OK", f => Grid(f, "Strings_dataGridView").Rows[1].Cells[1].Value = "Bye"));
            // OK on the English editor puts "Bye" in the strings list at once.
            Assert.Equal(new[] { "Hello", "Bye" }, Column(Grid(form, "TextList_dataGridView"), 1));
            Run(() => Cell(form, "Languages_dataGridView", "LanguageList_CellClick", "EditLang", 1),
                Click("Cancel", f =>
                {
                    DataGridView grid = Grid(f, "Strings_dataGridView");
                    // The editor shows the preferred language's texts beside those of the chosen
                    // language, French.
                    Assert.Equal(new[] { "Hello", "Bye" }, Column(grid, 0));
                    Assert.Equal(new[] { "Bonjour", "Au revoir" }, Column(grid, 1));
                    grid.Rows[0].Cells[1].Value = "Salut";
                }));
            Menu(form, "saveToolStripMenuItem");
            // Only the OK edit reaches the file, and the French table keeps its texts after the
            // Cancel.
            Assert.Equal(new[] { "Hello", "Bye" }, ReadTable(path, SetA).TextStrings);
            Assert.Equal(new[] { "Bonjour", "Au revoir" }, ReadTable(path, SetA + 7 * Lang).TextStrings);
        }
    }

    [Fact]
    public void ExportLanguage_WritesKeysAndTextsAsXml()
    {
        string xml = TempPath("export.xml");
        using (MainForm form = Open(MakePackage("export.package")))
        {
            // Row 2 is German; the XML is read only after the form is disposed.
            Run(() => Cell(form, "Languages_dataGridView", "LanguageList_CellClick", "ExportFile", 2), File(xml));
        }
        XElement root = XDocument.Load(xml).Root;
        Assert.Equal("STBLKeyStringList", root.Name.LocalName);
        // Each string becomes a Text element whose Key holds the same 16-digit hex form as the
        // grid.
        Assert.Equal(new[] { "0000000000000001=Hallo", "0000000000000002=Tschüss" },
            root.Elements("Text").Select(t => t.Attribute("Key").Value + "=" + t.Value));
    }

    [Fact]
    public void ImportLanguage_SetsAndAddsKeysAndKeepsTheCount()
    {
        string path = MakePackage("import.package"), xml = TempPath("import.xml"), bad = TempPath("bad.xml");
        // Key 2 exists and is replaced, while key 0xAB is new and is added at the end.
        System.IO.File.WriteAllText(xml, "<STBLKeyStringList><Text Key=\"0000000000000002\">Bye</Text><Text Key=\"00000000000000AB\">New</Text></STBLKeyStringList>");
        System.IO.File.WriteAllText(bad, "<STBLKeyStringList><Text>no key</Text></STBLKeyStringList>");
        using (MainForm form = Open(path))
        {
            Run(() => Cell(form, "Languages_dataGridView", "LanguageList_CellClick", "ImportFile", 0), File(xml));
            DataGridView strings = Grid(form, "TextList_dataGridView");
            Assert.Equal(new[] { "Hello", "Bye", "New" }, Column(strings, 1));
            Menu(form, "saveToolStripMenuItem");
            // Switching sets reloads the table, so the imported strings must have been saved.
            Cell(form, "STBLlist_dataGridView", "STBLlist_CellClick", "TGI", 1);
            Cell(form, "STBLlist_dataGridView", "STBLlist_CellClick", "TGI", 0);
            Assert.Equal(new[] { "Hello", "Bye", "New" }, Column(strings, 1));

            Run(() => Cell(form, "Languages_dataGridView", "LanguageList_CellClick", "ImportFile", 0), File(bad), Answer(DialogResult.OK));
            // A Text element without a Key gives exactly one message box.
            Assert.StartsWith("XML file format is not readable", Messages.Single());
        }
    }

    [Fact]
    public void CopyToMissing_FillsAndNamesEveryMissingLanguage()
    {
        string path = MakePackage("copy.package");
        using (MainForm form = Open(path))
        {
            DataGridView langs = Grid(form, "Languages_dataGridView");
            Assert.True(langs.Columns["CopyLang"].Visible);
            // Answering Yes copies French into every language that has no table; 23 rows means all
            // languages are now present and named.
            Run(() => Cell(form, "Languages_dataGridView", "LanguageList_CellClick", "CopyLang", 1), Answer(DialogResult.Yes));
            Assert.Equal("Copy French to all empty languages?", Messages.Single());
            Assert.Equal(23, langs.Rows.Count);
            Assert.Equal("Strings_CHS_CN_0x01000000A1B2C3D4", Column(langs, 1)[1]);
            Menu(form, "saveToolStripMenuItem");
            // Language 22, the last row, holds French's strings in the saved file.
            Assert.Equal(new[] { "Bonjour", "Au revoir" }, ReadTable(path, SetA + 22 * Lang).TextStrings);
        }
    }

    [Fact]
    public void EditString_EditsAndDeletesInEveryLanguage()
    {
        string path = MakePackage("editstring.package");
        MainForm.myLanguageCode = 5; // Dutch, which the package lacks
        try
        {
            // Even though the preferred language is missing, the strings list shows the English
            // texts.
            using (MainForm form = Open(path))
            {
                DataGridView strings = Grid(form, "TextList_dataGridView");
                Run(() => Cell(form, "TextList_dataGridView", "TextList_CellClick", "EditText", 0),
                    Click("OK", f =>
                    {
                        DataGridView grid = Grid(f, "Strings_dataGridView");
                        // The editor lists every language of the set with its text for that key.
                        Assert.Equal(new[] { "English", "French", "German" }, Column(grid, 0));
                        Assert.Equal(new[] { "Hello", "Bonjour", "Hallo" }, Column(grid, 1));
                        grid.Rows[0].Cells[1].Value = "Hi";
                    }));
                Assert.Equal(new[] { "Hi", "Goodbye" }, Column(strings, 1));
                // Delete removes the key from every language, and the Cancel that follows leaves
                // "Hi" unchanged.
                Run(() => Cell(form, "TextList_dataGridView", "TextList_CellClick", "EditText", 1), Click("Delete"));
                Run(() => Cell(form, "TextList_dataGridView", "TextList_CellClick", "EditText", 0),
                    Click("Cancel", f => Grid(f, "Strings_dataGridView").Rows[0].Cells[1].Value = "Changed"));
                Assert.Equal(new[] { "Hi" }, Column(strings, 1));

                Menu(form, "saveToolStripMenuItem");
                Cell(form, "STBLlist_dataGridView", "STBLlist_CellClick", "TGI", 1);
                Cell(form, "STBLlist_dataGridView", "STBLlist_CellClick", "TGI", 0);
                Assert.Equal(new[] { "Hi" }, Column(strings, 1));
                // German keeps only the first key, so the save carried the delete into every
                // language table.
                Assert.Equal(new[] { "Hallo" }, ReadTable(path, SetA + 8 * Lang).TextStrings);

                // An unsaved delete is dropped when the set is loaded again; a saved one is written.
                Run(() => Cell(form, "TextList_dataGridView", "TextList_CellClick", "EditText", 0), Click("Delete"));
                Cell(form, "STBLlist_dataGridView", "STBLlist_CellClick", "TGI", 1);
                Cell(form, "STBLlist_dataGridView", "STBLlist_CellClick", "TGI", 0);
                Assert.Equal(new[] { "Hi" }, Column(strings, 1));
                // The count column stays 1 because the unsaved delete was dropped.
                Assert.Equal("1", Column(Grid(form, "STBLlist_dataGridView"), 2)[0]);
                Run(() => Cell(form, "TextList_dataGridView", "TextList_CellClick", "EditText", 0), Click("Delete"));
                Menu(form, "saveToolStripMenuItem");
                // This delete is saved and leaves the German table with no strings.
                Assert.Empty(ReadTable(path, SetA + 8 * Lang).TextStrings);
            }
        }
        finally { MainForm.myLanguageCode = 0; }
    }

    [Fact]
    public void NewTableSet_IsCreatedWithoutThePreferredLanguageAndSaved()
    {
        string path = MakePackage("new.package", withMap: false, withTables: false);
        using (MainForm form = Open(path))
        {
            // The new-set dialog gets a name and checks French (row 7) and German (row 8) only,
            // leaving out the preferred English.
            Run(() => Get<Button>(form, "AddSTBL_button").PerformClick(),
                Click("OK", f =>
                {
                    f.Controls.Find("Name_textBox", true)[0].Text = "MySet";
                    Grid(f, "LangList_dataGridView").Rows[7].Cells[0].Value = true;
                    Grid(f, "LangList_dataGridView").Rows[8].Cells[0].Value = true;
                }));
            // The set's low instance is the FNV-32 hash of its name, and its first listed table is
            // French, the first language checked.
            ulong set = FNVhash.FNV32("MySet");
            Assert.Equal("220557DA:00000000:" + (set + 7 * Lang).ToString("X16"), Column(Grid(form, "STBLlist_dataGridView"), 0).Single());
            Assert.Equal(new[] { "French", "German" }, Column(Grid(form, "Languages_dataGridView"), 0));

            // Index 2 is the Add a String tab.
            Get<TabControl>(form, "STBL_tabControl").SelectedIndex = 2;
            foreach (string text in new[] { "Salut", "Merci" })
            {
                Get<TextBox>(form, "AddStringKeyText").Text = text;
                // Only row 0 of the add grid gets text, so German gets an empty string for each
                // key, as the last check shows.
                Grid(form, "AddString_dataGridView").Rows[0].Cells[1].Value = text;
                Get<Button>(form, "AddStringGo_button").PerformClick();
                // Saving after each add checks that a second save still writes strings added since
                // the first.
                Menu(form, "saveToolStripMenuItem");
            }
            Assert.Equal(new[] { "Salut", "Merci" }, ReadTable(path, set + 7 * Lang).TextStrings);
            Assert.Equal(new[] { "", "" }, ReadTable(path, set + 8 * Lang).TextStrings);
        }
    }

    [Fact]
    public void AddString_AddsToEveryLanguageOrSaysWhatIsWrong()
    {
        using (MainForm form = Open(MakePackage("addstring.package")))
        {
            Get<TabControl>(form, "STBL_tabControl").SelectedIndex = 2;
            TextBox keyText = Get<TextBox>(form, "AddStringKeyText"), keyValue = Get<TextBox>(form, "AddStringKeyValue");
            DataGridView add = Grid(form, "AddString_dataGridView");
            Button go = Get<Button>(form, "AddStringGo_button");
            // With both key boxes empty, the add is refused with a message.
            Run(() => go.PerformClick(), Answer(DialogResult.OK));
            Assert.StartsWith("You must enter either Key Text to Hash or a Key Hashed Value", Messages.Single());
            keyValue.Text = "XYZ";
            Run(() => go.PerformClick(), Answer(DialogResult.OK));
            Assert.Equal("You've entered an invalid hexidecimal number as the Key Hashed Value!", Messages.Single());

            keyValue.Text = "";
            keyText.Text = "MyKey";
            add.Rows[0].Cells[1].Value = "Tree";
            add.Rows[1].Cells[1].Value = "Arbre";
            // The English copy button fills only the empty languages, so French keeps "Arbre" and
            // German gets "Tree".
            Get<Button>(form, "AddStringEnglishCopy_button").PerformClick();
            go.PerformClick();
            // A key typed as text is hashed with 64-bit FNV. The new string is appended as row 2,
            // and the set's count becomes 3.
            ulong key = FNVhash.FNV64("MyKey");
            Assert.Equal(new[] { key.ToString("X16"), "Tree" }, Grid(form, "TextList_dataGridView").Rows[2].Cells.Cast<DataGridViewCell>().Take(2).Select(c => c.Value));
            Assert.Equal("3", Grid(form, "STBLlist_dataGridView").Rows[0].Cells[2].Value);
            // mySTBLs is indexed by language code, so 0, 7 and 8 are English, French and German.
            STBL[] tables = Get<STBL[]>(form, "mySTBLs");
            Assert.Equal(new[] { "Tree", "Arbre", "Tree" }, new[] { 0, 7, 8 }.Select(l => tables[l].getText(key)));

            add.Rows[0].Cells[1].Value = "Lamp";
            // The preferred-language copy button overwrites every row with the preferred text,
            // here "Lamp".
            Get<Button>(form, "AddStringPrefLangCopy_button").PerformClick();
            Assert.Equal(new[] { "Lamp", "Lamp", "Lamp" }, Column(add, 1));
            keyValue.Text = "AB";
            // Cancel clears the texts and the key box.
            Get<Button>(form, "AddStringCancel_button").PerformClick();
            Assert.Equal(new[] { "", "", "" }, Column(add, 1));
            Assert.Equal("", keyValue.Text);
        }
    }
}
