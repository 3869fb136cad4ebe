/*
 * Runs the main window of a string-table editor for package files. Opening a package reads its
 * name-map resource, if there is one, and lists one row per table set, taken from the table in the
 * default-language slot. Clicking a row loads that set's 23 language slots into mySTBLs. The
 * Languages, Strings and Add a String tabs then edit those tables in memory. Each change marks the
 * slot in modSTBL or sets nMap_changed, and Save or Save As writes those resources back into the
 * package. The form-wide fields myType, myGroup, myInstance, tmpLang and the three slot arrays
 * link these steps, so a set must be selected or created before any edit, export or save handler
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Text;
using System.IO;
using System.Xml;

using System.Globalization;
using Xmods.Tools;

using s3pi.Interfaces;
using s3pi.Package;
using Xmods.DataLib;

namespace EasySTBLmanager
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Matches index entries of the type that is read into a NameMap when a package opens.
        /// </summary>
        public static Predicate<IResourceIndexEntry>
        isMap = delegate(IResourceIndexEntry r) { return r.ResourceType == 0x0166038C; };

        /// <summary>
        /// Matches index entries of the string-table type; the same constant is written as the type
        /// of every table added back on save.
        /// </summary>
        public static Predicate<IResourceIndexEntry>
        isSTBL = delegate(IResourceIndexEntry r) { return r.ResourceType == 0x220557DA; };

        /// <summary>
        /// Preferred language slot (0 to 22), read once from settings at startup. It picks the
        /// default table.
        /// </summary>
        public static int
        myLanguageCode = Properties.Settings.Default.PrimaryLanguage;

        // data variables
        protected string myPackagePath;
        /// <summary>
        /// The open package. It is null until a package opens successfully, and it is replaced on
        /// each open.
        /// </summary>
        protected s3pi.Package.Package myPackage;
        /// <summary>
        /// Maps instance numbers to display names. It stays null when the package has no map
        /// resource, until "Name STBL files" creates one.
        /// </summary>
        protected NameMap myNmap = null;
        /// <summary>
        /// Set when myNmap gains names, so UpdatePackageResources rewrites the map and the closing
        /// check counts it as unsaved.
        /// </summary>
        protected bool nMap_changed;
        /// <summary>
        /// Index entry of the map resource in the package, or null if there is none.
        /// UpdatePackageResources deletes it and replaces it with the newly written entry.
        /// </summary>
        protected IResourceIndexEntry nMap_rc = null;

        /// <summary>
        /// Type and group of the selected table set, parsed from the list's TGI text in SelectSTBL
        /// or set directly for a new set.
        /// </summary>
        protected uint myType;
        protected uint myGroup;
        /// <summary>
        /// Instance of the selected set with its top byte zeroed. Slot i's table lives at
        /// myInstance + i * 0x0100000000000000; for example, slot 2 of 0x0000ABCD12345678 is
        /// 0x0200ABCD12345678.
        /// </summary>
        protected ulong myInstance;

        /// <summary>
        /// Tables of the current set, indexed by language slot 0 to 22. An entry is null where
        /// gotSTBL is false.
        /// </summary>
        protected STBL[] mySTBLs;
        /// <summary>
        /// True for each slot whose table exists in the package or has been created or copied in
        /// memory.
        /// </summary>
        protected bool[] gotSTBL;
        protected bool[] modSTBL = new bool[23]; // track changes to any of the STBLs

        // UI variables
        protected string PackageFilter = "Package files (*.package)|*.package|All files (*.*)|*.*";
        protected string XmlFilter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";

        /// <summary>
        /// Chosen when a package opens or a set is created: the preferred slot if a table there
        /// exists, otherwise the lowest slot present. It stays 99 when the package has no tables.
        /// </summary>
        public static int
        tmpLang; // local default language

        /// <summary>
        /// Compared in STBLlist_CellClick so that clicking the already loaded row does not reload
        /// it and lose unsaved edits.
        /// </summary>
        protected int
        currentSTBL = -1; // Index of currently loaded STBL in STBL List

        /// <summary>
        /// Replaced in the constructor by the "Add a String" tab page, so enabling or disabling it
        /// turns that whole tab on or off.
        /// </summary>
        protected Control
        addStrings = new Control();

        // --- Show and Create Form Data and Behaviors ---- //

        public MainForm()
        {
            // The grids need their columns added and CellClick handlers attached before any
            // package fills them. The Add a String tab and both save items stay off until a table
            // set is loaded or created.
            InitializeComponent();
            SetupSTBLlist();
            SetupLanguageList();
            SetupTextList();
            addStrings = STBL_tabControl.TabPages["AddString_tabPage"];
            addStrings.Enabled = false;
            saveToolStripMenuItem.Enabled = false;
            saveAsPackageToolStripMenuItem.Enabled = false;
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the fixed name, version and licence text in a message box.
            MessageBox.Show("Easy STBL Manager" + Environment.NewLine +
                "Version 1.0" + Environment.NewLine + 
                "This application is freeware" + Environment.NewLine +
                "and sale is not authorized.");
        }

        /// <summary>
        /// Close raises FormClosing, so the unsaved-changes prompt also applies to File &gt; Exit.
        /// </summary>
        private void Exit_click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Counts the window as dirty if the name map changed or any of the 23 slot flags is set.
        /// Answering Cancel sets e.Cancel, which keeps the form open.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool needSave = nMap_changed;
            for (int i = 0; i < 23; i++)
            {
                if (modSTBL[i]) needSave = true;
            }
            if (needSave)
            {
                DialogResult res = MessageBox.Show("You have unsaved changes." + Environment.NewLine +
                    "Click OK to exit anyway, or Cancel to return to the editor.", "Pending Changes", MessageBoxButtons.OKCancel);
                if (res == DialogResult.Cancel) e.Cancel = true;
            }
        }

        /// <summary>
        /// Only constructs the settings form here. myLanguageCode is read once at startup, so this
        /// handler does not change it.
        /// </summary>
        private void setPrimaryLanguageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new SelectPrimLangForm();
        }

        /// <summary>
        /// Opens the hash tool as a modeless window, so the main form stays usable while it is
        /// open.
        /// </summary>
        private void fNVHashToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FNVhashForm fForm = new FNVhashForm();
            fForm.Show();
        }

        /// <summary>
        /// Returns the chosen path, or null if the user cancels. CheckFileExists makes the dialog
        /// reject names of files that do not exist.
        /// </summary>
        internal string GetFilename(string title, string filter)
        {
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Filter = filter;
            dlg.FilterIndex = 1;
            dlg.CheckFileExists = true;
            dlg.Title = title;

            if (dlg.ShowDialog() == DialogResult.OK)
                return dlg.FileName;
            else
                return null;
        }

        /// <summary>
        /// Wraps Package.OpenPackage. myPackagePath is updated only on success. Any exception shows
        /// a message and returns null, so callers must test for null.
        /// </summary>
        internal Package openPackage(string packagePath, bool readwrite)
        {
            try
            {
                Package package = (Package)Package.OpenPackage(0, packagePath, readwrite);
                myPackagePath = packagePath;
                return package;
            }
            catch
            {
                MessageBox.Show("Unable to read valid package data from " + packagePath);
                return null;
            }
        }

        /// <summary>
        /// Returns null on cancel. AddExtension with DefaultExt appends the extension when the user
        /// types a bare name, and OverwritePrompt asks before replacing an existing file.
        /// </summary>
        internal string GetSaveFilename(string title, string filter, string ext)
        {
            SaveFileDialog dlg = new SaveFileDialog();

            dlg.Filter = filter;
            dlg.FilterIndex = 1;
            dlg.Title = title;
            dlg.AddExtension = true;
            dlg.CheckPathExists = true;
            dlg.DefaultExt = ext;
            dlg.OverwritePrompt = true;
            dlg.Title = title;

            if (dlg.ShowDialog() == DialogResult.OK)
                return dlg.FileName;
            else
                return null;
        }

        /// <summary>
        /// Writes the package to a newly chosen path and returns true only if SaveAs succeeded.
        /// After that, myPackagePath points to the new file, so a later Save writes there.
        /// </summary>
        internal bool WritePackage(string title, Package pack)
        {
            String path = GetSaveFilename(title, PackageFilter, "package");
            if (path != null)
            {
                // The ordinal comparison is case-sensitive, so this only blocks a path spelled
                // exactly like the one the package was opened from.
                if (String.CompareOrdinal(path, myPackagePath) == 0)
                {
                    MessageBox.Show("You can't save the package over itself, that's asking for trouble!");
                    return false;
                }
                try
                {
                    pack.SaveAs(path);
                    myPackagePath = path;
                    return true;
                }
                catch (Exception e)
                {
                    // Failure leaves myPackagePath unchanged and returns false, so the caller
                    // keeps the unsaved flags set.
                    MessageBox.Show("Error: Could not write file " + path + ". Original error: " + e.Message + Environment.NewLine + e.StackTrace);
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Returns the top byte of a 64-bit instance, which this form uses as the language slot;
        /// for example, 0x02ABCDEF12345678 gives 2.
        /// </summary>
        public static int CountryCode(ulong ID)
        {
            return (int)(ID / 0x0100000000000000);
        }

        /// <summary>
        /// Looks up the enum name for a slot and turns an underscore into a bracketed suffix; for
        /// example, a name "A_B" is shown as "A (B)".
        /// </summary>
        public static string CountryName(int code)
        {
            string result = Enum.GetName(typeof(XmodsEnums.CountryNames), code);
            if (result.IndexOf("_") >= 0)
            {
                result = result.Replace("_", " (");
                result = result + ")";
            }
            return result;
        }
        /// <summary>
        /// Same as CountryName(int), taking the top byte of a full instance as the slot.
        /// </summary>
        public static string CountryName(ulong ID)
        {
            return CountryName((int)(ID / 0x0100000000000000));
        }

        /// <summary>
        /// The multiplication is done in 32-bit uint arithmetic and wraps before it is widened, so
        /// the result keeps only the low 24 bits. For example, 0x12345678 times 0x100 wraps to
        /// 0x34567800, and dividing by 0x100 gives 0x345678.
        /// </summary>
        public static ulong InstanceWithoutLocale(uint ID)
        {
            ulong result = (ID * (uint)(0x0100));
            return result / 0x0100;
        }

        /// <summary>
        /// Column 0 holds the TGI text that SelectSTBL parses back into type, group and instance.
        /// Column 2 holds the string count, which SelectSTBL reads to size its progress bar.
        /// </summary>
        internal void SetupSTBLlist()
        {
            STBLlist_dataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            STBLlist_dataGridView.RowHeadersVisible = false;
            STBLlist_dataGridView.Columns.Add("TGI", "TGI");
            STBLlist_dataGridView.Columns.Add("Name", "Name");
            STBLlist_dataGridView.Columns.Add("NumStrings", "# Strings");
            STBLlist_dataGridView.Columns[0].Width = 300;
            STBLlist_dataGridView.Columns[1].Width = 550;
            STBLlist_dataGridView.Columns[2].Width = 120;
            STBLlist_dataGridView.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            STBLlist_dataGridView.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            STBLlist_dataGridView.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            STBLlist_dataGridView.CellClick += new DataGridViewCellEventHandler(STBLlist_CellClick);
        }

        /// <summary>
        /// The hidden LangIndex column stores each row's slot number, because rows exist only for
        /// present slots and the row index is not the slot. The four button columns are dispatched
        /// by name in LanguageList_CellClick.
        /// </summary>
        internal void SetupLanguageList()
        {
            Languages_dataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Languages_dataGridView.RowHeadersVisible = false;
            Languages_dataGridView.Columns.Add("LangName", "Language");
            Languages_dataGridView.Columns.Add("FileName", "File Name");
            Languages_dataGridView.Columns.Add("LangIndex", " ");
            Languages_dataGridView.Columns[0].Width = 200;
            Languages_dataGridView.Columns[1].Width = 300;
            Languages_dataGridView.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            Languages_dataGridView.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            Languages_dataGridView.Columns["LangIndex"].Visible = false;

            DataGridViewButtonColumn editbutton = new DataGridViewButtonColumn();
            editbutton.HeaderText = " ";
            editbutton.Name = "EditLang";
            editbutton.Text = "Edit";
            editbutton.Width = 75;
            editbutton.ToolTipText = "Edit all translations in this language.";
            editbutton.UseColumnTextForButtonValue = true;
            Languages_dataGridView.Columns.Add(editbutton);

            DataGridViewButtonColumn exportbutton = new DataGridViewButtonColumn();
            exportbutton.HeaderText = " ";
            exportbutton.Name = "ExportFile";
            exportbutton.Text = "Export to file";
            exportbutton.Width = 125;
            exportbutton.ToolTipText = "Export language key and text strings list to file.";
            exportbutton.UseColumnTextForButtonValue = true;
            Languages_dataGridView.Columns.Add(exportbutton);

            DataGridViewButtonColumn importbutton = new DataGridViewButtonColumn();
            importbutton.HeaderText = " ";
            importbutton.Name = "ImportFile";
            importbutton.Text = "Import from file";
            importbutton.Width = 125;
            importbutton.ToolTipText = "Import language key and text strings list from file.";
            importbutton.UseColumnTextForButtonValue = true;
            Languages_dataGridView.Columns.Add(importbutton);

            DataGridViewButtonColumn copybutton = new DataGridViewButtonColumn();
            copybutton.HeaderText = " ";
            copybutton.Name = "CopyLang";
            copybutton.Text = "Copy to Missing";
            copybutton.Width = 125;
            copybutton.ToolTipText = "Copy this language to any missing languages.";
            copybutton.UseColumnTextForButtonValue = true;
            Languages_dataGridView.Columns.Add(copybutton);

            Languages_dataGridView.CellClick += new DataGridViewCellEventHandler(LanguageList_CellClick);
        }

        /// <summary>
        /// Column 0 holds the key as hex text, which TextList_CellClick parses back with
        /// NumberStyles.HexNumber. The EditText button column is the only one that opens the
        /// editor.
        /// </summary>
        internal void SetupTextList()
        {
            TextList_dataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            TextList_dataGridView.RowHeadersVisible = false;
            TextList_dataGridView.Columns.Add("HashID", "Hashed ID");
            TextList_dataGridView.Columns.Add("StringText", "Displayed Text");
            TextList_dataGridView.Columns[0].Width = 150;
            TextList_dataGridView.Columns[1].Width = 730;
            TextList_dataGridView.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            TextList_dataGridView.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            DataGridViewButtonColumn editbutton = new DataGridViewButtonColumn();
            editbutton.HeaderText = "Edit Strings";
            editbutton.Name = "EditText";
            editbutton.Text = "Edit";
            editbutton.Width = 90;
            editbutton.ToolTipText = "Edit translated strings for all languages.";
            editbutton.UseColumnTextForButtonValue = true;
            TextList_dataGridView.Columns.Add(editbutton);

            TextList_dataGridView.CellClick += new DataGridViewCellEventHandler(TextList_CellClick);
        }

        /// <summary>
        /// Clears the grids, disables saving and resets the dirty flags before opening. A failed
        /// open therefore leaves an empty window with myPackage null.
        /// </summary>
        private void PackageOpen_Click(object sender, EventArgs e)
        {
            String path = GetFilename("Select Package", PackageFilter);
            if (path == null) return;
            if (!File.Exists(path))
            {
                MessageBox.Show("You have not selected a valid package file!");
                return;
            }
            STBLlist_dataGridView.Rows.Clear();
            Languages_dataGridView.Rows.Clear();
            TextList_dataGridView.Rows.Clear();
            saveToolStripMenuItem.Enabled = false;
            saveAsPackageToolStripMenuItem.Enabled = false;
            SetAllUptoDate();

            // Opens read-write so that PackageSave_Click can later save back to the same file.
            myPackage = openPackage(path, true);
            if (myPackage == null) return;

            // set Display Path
            this.Text = "Easy STBL Manager : " + path;

            // load name map
            nMap_rc = myPackage.Find(isMap);
            // Reset before the lookup, so a package without a map does not reuse a map from an
            // earlier package.
            myNmap = null;

            if (nMap_rc != null)
            {
                Stream stream = myPackage.GetResource(nMap_rc);
                BinaryReader br = new BinaryReader(stream);
                myNmap = new NameMap(br);
                br.Close();
                // A freshly read map counts as unchanged, so it is written back only if names are
                // added.
                nMap_changed = false;
            }

            // setup STBL list
            List<IResourceIndexEntry> ResList = myPackage.FindAll(isSTBL);
 
            // 99 is above any slot number, so the loop below can take a minimum. It stops early as
            // soon as the preferred slot is found. For example, with slots 0 and 3 present and
            // preferred slot 3 the result is 3; with preferred slot 5 it is 0.
            tmpLang = 99;

            foreach (IResourceIndexEntry rc in ResList)
            {
                if (CountryCode(rc.Instance)==myLanguageCode)
                {
                    tmpLang = myLanguageCode;
                    break;
                }
                else
                    tmpLang = Math.Min(tmpLang, CountryCode(rc.Instance));
            }

            // tmpLang is now index number of default language
            string[] rowData = new String[3];
            // One row is added per set: only tables in the default-language slot are listed, and
            // SelectSTBL finds the other slots of the set from that row's TGI.
            foreach (IResourceIndexEntry rc in ResList)
            {
                if (CountryCode(rc.Instance) == tmpLang)
                {
                    rowData[0] = rc.ToString();
                    // getName may return null for an unnamed instance; the cell then shows empty.
                    if (myNmap != null) rowData[1] = myNmap.getName(rc.Instance);
                    else rowData[1] = "";
                    Stream stream = myPackage.GetResource(rc);
                    BinaryReader br = new BinaryReader(stream);
                    STBL myStbl = new STBL(br);
                    br.Close();
                    // Each listed table is fully parsed here just to get its string count for the
                    // list.
                    rowData[2] = myStbl.NumberStrings.ToString();
                    STBLlist_dataGridView.Rows.Add(rowData);
                }
            }

            // setup text list
            if (ResList.Count > 0)
            {
                // With at least one set, the first row is loaded at once. Without any, the Add
                // STBL button is shown so a new set can be created.
                AddSTBL_button.Visible = false;
                STBLlist_dataGridView.Rows[0].Selected = true;
                SelectSTBL(0);
                addStrings.Enabled = true;
                setupAddString();
            }
            else
            {
                AddSTBL_button.Visible = true;
                addStrings.Enabled = false;
            }
            return;
        }

        /// <summary>
        /// Writes all pending resources into the package, saves it over the file it was opened
        /// from, and then clears every dirty flag.
        /// </summary>
        private void PackageSave_Click(object sender, EventArgs e)
        {
            UpdatePackageResources();
            myPackage.SavePackage();
            SetAllUptoDate();
        }

        /// <summary>
        /// Resources are updated in the package before the path dialog opens. The dirty flags are
        /// cleared only if WritePackage succeeds, so a cancelled dialog still counts as unsaved
        /// when the window closes.
        /// </summary>
        private void saveAsPackageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdatePackageResources();
            if (WritePackage("Save New Package File", myPackage))
            {
                // set Display Path
                this.Text = "Easy STBL Manager : " + myPackagePath;
                SetAllUptoDate();
            }
        }

        /// <summary>
        /// Moves in-memory changes into myPackage. The changed name map and each table marked in
        /// modSTBL are serialized and replace the resource at the same key.
        /// </summary>
        private void UpdatePackageResources()
        {
            if (nMap_changed)
            {
                IResourceKey newtgi;

                // An existing map keeps its key. A map created in memory gets a new key with group
                // 0 and instance 0.
                if (nMap_rc != null)
                {
                    myPackage.DeleteResource(nMap_rc);
                    newtgi = new TGIBlock(0, null, nMap_rc.ResourceType,
                        nMap_rc.ResourceGroup, nMap_rc.Instance);
                }
                else
                    newtgi = new TGIBlock(0, null, 0x0166038C, 0x00000000, 0x0000000000000000);

                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                myNmap.WriteFile(bw);

                // The map's new index entry is stored back into nMap_rc, so a second save deletes
                // this entry rather than the original one.
                IResourceIndexEntry reskey = myPackage.AddResource(newtgi, ms, true);
                reskey.Compressed = 0xffff;
                nMap_rc = reskey;
            }

            // Each slot is handled on its own. Slots without a modSTBL flag keep their resource as
            // it is in the package.
            for (int i = 0; i < 23; i++)
            {
                if (modSTBL[i])
                {
                    Predicate<IResourceIndexEntry>
                    isTheOne = delegate(IResourceIndexEntry r) { return r.ResourceType == myType &
                        r.ResourceGroup == myGroup & r.Instance == (myInstance + (ulong)i*0x0100000000000000); };

                    // Deletes the old table at this slot's key, if there is one, before adding the
                    // rewritten one, so the slot ends up with a single entry.
                    IResourceIndexEntry thisSTBL = myPackage.Find(isTheOne);
                    if (thisSTBL !=null) myPackage.DeleteResource(thisSTBL);

                    IResourceKey newtgi = new TGIBlock(0, null, 0x220557DA, myGroup,
                            myInstance + ((ulong)i*0x0100000000000000));

                    MemoryStream ms = new MemoryStream();
                    BinaryWriter bw = new BinaryWriter(ms);
                    mySTBLs[i].WriteSTBL(bw);

                    myPackage.AddResource(newtgi, ms, true);
                }
            }
        }

        /// <summary>
        /// Called after a successful save, and on open before anything is loaded, so the closing
        /// prompt only reflects edits made since then.
        /// </summary>
        internal void SetAllUptoDate()
        {
            nMap_changed = false;
            for (int i = 0; i < 23; i++) modSTBL[i] = false;
        }

        /// <summary>
        /// Loads every language slot of the set shown in the given list row. It refills the Strings
        /// tab from the default-language table and the Languages tab from the slots present. Any
        /// unsaved table edits are replaced, because the slot arrays are recreated.
        /// </summary>
        internal void SelectSTBL(int rowNum)
        {
            TextList_dataGridView.Rows.Clear();
            // The TGI cell has the form "0x...-0x...-0x...". Splitting on '-' and dropping the
            // first two characters leaves the hex digits of each part.
            string[] tgiSet = STBLlist_dataGridView.Rows[rowNum].Cells[0].Value.ToString().Split('-');
            // tgiSet should be three strings: (1) type, (2) group, and (3) instance
            for (int i = 0; i < tgiSet.Length; i++) tgiSet[i] = tgiSet[i].Substring(2);

            try
            {
                // A TGI cell that does not split into the expected hex parts ends here with a
                // message, before any state is reset.
                myType = UInt32.Parse(tgiSet[0], NumberStyles.HexNumber);
                myGroup = UInt32.Parse(tgiSet[1], NumberStyles.HexNumber);
                // Puts 00 in place of the instance's top byte, the language slot, so myInstance is
                // the set's slot-0 instance.
                myInstance = UInt64.Parse("00" + tgiSet[2].Substring(2), NumberStyles.HexNumber);
            }
            catch
            {
                MessageBox.Show("Can't parse TGI: " + STBLlist_dataGridView.Rows[rowNum].Cells[0].Value.ToString());
                return;
            }

            // The list's "# Strings" cell sizes the progress bar; the rows come from the
            // default-language table once it is read.
            int numrows = int.Parse(STBLlist_dataGridView.Rows[rowNum].Cells[2].Value.ToString());
            // Fresh arrays drop the previous set's tables and flags. Unsaved edits to that set are
            // lost, even though the name-map flag is kept.
            mySTBLs = new STBL[23];
            gotSTBL = new bool[23];
            modSTBL = new bool[23];

            bool addButtons = false;

            // Display status bar
            if (numrows > 100) TextList_progressBar.Visible = true;
            TextList_progressBar.Minimum = 0;
            // The bar has one step per slot read plus one per 100 text rows. For example, 450
            // strings give a maximum of 4 + 23 = 27.
            TextList_progressBar.Maximum = numrows / 100 + 23;
            TextList_progressBar.Value = 1;
            TextList_progressBar.Step = 1;

            // read all STBLs
            for (int i = 0; i < 23; i++)
            {
                // i is declared inside the loop, so each delegate captures the value for its own
                // pass.
                Predicate<IResourceIndexEntry>
                isTheOne = delegate(IResourceIndexEntry r) { return r.ResourceType == myType & r.ResourceGroup == myGroup &
                    r.Instance == (myInstance + (ulong)i * 0x0100000000000000); };

                IResourceIndexEntry rc = myPackage.Find(isTheOne);
                // A missing slot leaves gotSTBL false and turns on the Copy to Missing column.
                if (rc != null)
                {
                    Stream stream = myPackage.GetResource(rc);
                    BinaryReader br = new BinaryReader(stream);
                    mySTBLs[i] = new STBL(br);
                    gotSTBL[i] = true;
                }
                else
                    addButtons = true;

                TextList_progressBar.PerformStep();
            }

            string[] rowData = new String[2];
            // The rows come from the slot chosen as default when the package was opened or the set
            // was created. The list's count cell is then corrected from that table.
            string[] keys = mySTBLs[tmpLang].TextKeys;
            string[] strings = mySTBLs[tmpLang].TextStrings;
            numrows = keys.Length;
            STBLlist_dataGridView.Rows[rowNum].Cells[2].Value = numrows.ToString();

            // Insert Strings
            int step = 0;
            for (int scrollindex = 0; scrollindex < numrows; scrollindex++)
            {
                rowData[0] = keys[scrollindex];
                rowData[1] = strings[scrollindex];
                TextList_dataGridView.Rows.Add(rowData);
                // Steps once per 100 rows, first at row index 100, to match the numrows / 100 part
                // of the maximum.
                if (step >= 100)
                {
                    TextList_progressBar.PerformStep();
                    step = 0;
                }
                step++;
            }

            TextList_progressBar.Visible = false;

            // Insert Languages
            LangListUpdate(addButtons);
            // Recorded only after a successful load, so a TGI parse failure leaves the previous
            // row as current.
            currentSTBL = rowNum;


            saveToolStripMenuItem.Enabled = true;
            saveAsPackageToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the Languages tab with one row per present slot. It enables "Name STBL files"
        /// when any listed slot has no usable name.
        /// </summary>
        private void LangListUpdate(bool addButtons)
        {
            Languages_dataGridView.Rows.Clear();
            string[] rowData = new string[3];

            bool needsNames = false;
            for (int i = 0; i < 23; i++)
            {
                ulong lang = myInstance + (ulong)i * 0x0100000000000000;
                if (gotSTBL[i])
                {
                    rowData[0] = CountryName(i);
                    if (myNmap != null)
                    {
                        rowData[1] = myNmap.getName(lang);
                        // A name that sorts at or below a single space, such as null, empty or "
                        // ", counts as missing.
                        if (String.CompareOrdinal(rowData[1], " ") <= 0)
                        {
                            needsNames = true;
                        }
                    }
                    else
                    {
                        rowData[1] = "";
                        needsNames = true;
                    }

                    rowData[2] = i.ToString();

                    Languages_dataGridView.Rows.Add(rowData);
                }
            }

            // The Copy to Missing buttons are shown only while at least one slot has no table.
            Languages_dataGridView.Columns["CopyLang"].Visible = addButtons;
            nameSTBLFilesToolStripMenuItem.Enabled = needsNames;
        }

        /// <summary>
        /// Header clicks (row -1) are ignored. Clicking the already loaded row does nothing, so its
        /// in-memory edits are kept.
        /// </summary>
        private void STBLlist_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int row = e.RowIndex;
            if (row < 0) return;
            
            if (row != currentSTBL)
            {
                SelectSTBL(row);
            }
        }

        /// <summary>
        /// Creates a name map if the package had none. It then gives each present slot without a
        /// name one of the form "Strings_" + locale enum name + "_0x" + 16 hex digits; for example,
        /// slot 2 with instance 0x02ABCDEF12345678 ends in "_0x02ABCDEF12345678".
        /// </summary>
        private void nameFiles_button_Click(object sender, EventArgs e)
        {
            if (myNmap == null)
            {
                myNmap = new NameMap();
                nMap_changed = true;
            }

            bool addButtons = false;
            for (int i = 0; i < 23; i++)
            {
                ulong lang = myInstance + (ulong)i * 0x0100000000000000;
                if (gotSTBL[i])
                {
                    // Only null counts as unnamed here; existing names, even blank ones, are kept.
                    if (myNmap.getName(lang) == null)
                    {
                        StringBuilder tableName = new StringBuilder("Strings_");
                        tableName.Append(Enum.GetName(typeof(XmodsEnums.Locales), i));

                        tableName.Append("_0x");

                        tableName.Append(lang.ToString("X16"));

                        myNmap.addName(lang, tableName.ToString());
                        nMap_changed = true;
                    }
                }
                else addButtons = true;
            }
            LangListUpdate(addButtons);
        }

        /// <summary>
        /// Sends a click to the action for its button column. Clicks on the name columns and the
        /// header row do nothing.
        /// </summary>
        private void LanguageList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if(e.ColumnIndex == Languages_dataGridView.Columns["EditLang"].Index)
            {
                EditLanguage(e);
                return;
            }
            if (e.ColumnIndex == Languages_dataGridView.Columns["ExportFile"].Index)
            {
                ExportXML(e);
                return;
            }
            if (e.ColumnIndex == Languages_dataGridView.Columns["ImportFile"].Index)
            {
                ImportXML(e);
                return;
            }
            if (e.ColumnIndex == Languages_dataGridView.Columns["CopyLang"].Index)
            {
                CopyLanguage(e);
                return;
            }
        }

        /// <summary>
        /// Writes the chosen slot's table as an XML document. Each string becomes a Text element
        /// with its key in a Key attribute and its text as the element content. The document is
        /// built before the path is asked for, and cancelling discards it.
        /// </summary>
        private void ExportXML(DataGridViewCellEventArgs e)
        {
            int Lang = int.Parse(Languages_dataGridView.Rows[e.RowIndex].Cells["LangIndex"].Value.ToString());

            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl;

            xmldecl = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(xmldecl);

            // The root node
            XmlNode rootNode = doc.CreateElement("STBLKeyStringList");
            doc.AppendChild(rootNode);

            // Write Strings Data
            string[] keys = mySTBLs[Lang].TextKeys;
            string[] strings = mySTBLs[Lang].TextStrings;

            // Create Text nodes
            for (int scrollindex = 0; scrollindex < strings.Length; scrollindex++)
            {
                XmlNode node = doc.CreateElement("Text");
                XmlAttribute attribute = doc.CreateAttribute("Key");
                attribute.Value = keys[scrollindex];
                node.Attributes.Append(attribute);
                node.InnerText = strings[scrollindex];
                rootNode.AppendChild(node);
            }

            // Save as XML file
            String path = GetSaveFilename("Save XML file", XmlFilter, "xml");
            if (path != null)
            {
                doc.Save(path);
            }
        }

        /// <summary>
        /// Reads Text elements from the chosen XML file into the row's slot. Each Key attribute is
        /// parsed as hex and passed to Update with the element text.
        /// </summary>
        private void ImportXML(DataGridViewCellEventArgs e)
        {
            String path = GetFilename("Select xml file to read", XmlFilter);
            if (path == null) return;
            if (!File.Exists(path))
            {
                MessageBox.Show("You haven't selected a valid XML file!");
                return;
            }

            int Lang = int.Parse(Languages_dataGridView.Rows[e.RowIndex].Cells["LangIndex"].Value.ToString());

            XmlDocument doc = new XmlDocument();
            // With no resolver, the document loads without fetching any external resource it
            // refers to.
            doc.XmlResolver = null;

            try
            {
                doc.Load(path);
                // Every child of the root is taken as a string entry. Entries applied before an
                // exception stay in the table and keep the slot marked as modified.
                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    ulong key = UInt64.Parse(node.Attributes["Key"].Value, NumberStyles.HexNumber);

                    mySTBLs[Lang].Update(key, node.InnerText);
                    modSTBL[Lang] = true;
                }

                // The Strings tab only shows the default-language table, so it is rebuilt only
                // when that slot was imported.
                if (Lang == tmpLang)
                {
                    string[] keys = mySTBLs[Lang].TextKeys;
                    string[] strings = mySTBLs[Lang].TextStrings;
                    int numrows = mySTBLs[Lang].NumberStrings;
                    TextList_dataGridView.Rows.Clear();

                    string[] rowData = new String[2];

                    // Display status bar
                    if (numrows > 100) TextList_progressBar.Visible = true;
                    TextList_progressBar.Minimum = 0;
                    // Math.Max keeps the maximum at least 1 when there are fewer than 100 rows.
                    TextList_progressBar.Maximum = Math.Max(numrows / 100, 1);
                    TextList_progressBar.Value = 1;
                    TextList_progressBar.Step = 1;

                    // Write Strings Data
                    int step = 0;
                    for (int scrollindex = 0; scrollindex < numrows; scrollindex++)
                    {
                        rowData[0] = keys[scrollindex];
                        rowData[1] = strings[scrollindex];
                        TextList_dataGridView.Rows.Add(rowData);
                        if (step >= 100)
                        {
                            TextList_progressBar.PerformStep();
                            step = 0;
                        }
                        step++;
                    }
                    TextList_progressBar.Visible = false;
                    // The count cell is set from the rebuilt grid, so keys added by the import are
                    // counted.
                    STBLlist_dataGridView.Rows[currentSTBL].Cells[2].Value = TextList_dataGridView.Rows.Count.ToString();
                }
            }

            catch (Exception ec)
            {
                MessageBox.Show("XML file format is not readable" + Environment.NewLine +
                    ec.Message + ec.StackTrace);
            }
        }

        /// <summary>
        /// Opens the bulk editor with the default language's strings shown next to this slot's
        /// strings. The returned array is read by position, index for index with this slot's keys.
        /// </summary>
        private void EditLanguage(DataGridViewCellEventArgs e)
        {
            int Lang = int.Parse(Languages_dataGridView.Rows[e.RowIndex].Cells["LangIndex"].Value.ToString());
            string name = CountryName(Lang);

            string[] defaultStrings = mySTBLs[tmpLang].TextStrings;
            string[] strings = mySTBLs[Lang].TextStrings;
            ulong[] keys = mySTBLs[Lang].Keys;

            EditLangForm dlEdit = new EditLangForm();
            string[] editedStrings = dlEdit.ShowAndReturnData(defaultStrings, strings, name);
            if (editedStrings != null)
            {
                for (int scrollindex = 0; scrollindex < strings.Length; scrollindex++)
                {
                    mySTBLs[Lang].Update(keys[scrollindex], editedStrings[scrollindex]);
                    // Writing into the text grid by position relies on its rows being in the same
                    // order as the default table's TextStrings, which SelectSTBL and ImportXML
                    // keep.
                    if (Lang == tmpLang)
                    {
                        TextList_dataGridView.Rows[scrollindex].Cells[1].Value = editedStrings[scrollindex];
                    }
                }
                modSTBL[Lang] = true;
            }
        }

        /// <summary>
        /// After a Yes, fills each empty slot with a copy of the chosen table built through the
        /// STBL copy constructor, and marks the slot as present and modified.
        /// </summary>
        private void CopyLanguage(DataGridViewCellEventArgs e)
        {
            int Lang = int.Parse(Languages_dataGridView.Rows[e.RowIndex].Cells["LangIndex"].Value.ToString());


            if (MessageBox.Show("Copy " + CountryName(Lang) + " to all empty languages?",
                "Copy Language", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                for (int i = 0; i < 23; i++)
                {
                    if (!gotSTBL[i])
                    {
                        mySTBLs[i] = new STBL(mySTBLs[Lang]);
                        ulong newInst = myInstance + (ulong)i * 0x0100000000000000;
                        gotSTBL[i] = true;
                        modSTBL[i] = true;

                        // Names are added only when a map already exists; this path does not
                        // create one.
                        if (myNmap != null && myNmap.getName(newInst) == null)
                        {
                            StringBuilder tableName = new StringBuilder("Strings_");
                            tableName.Append(Enum.GetName(typeof(XmodsEnums.Locales), i));

                            tableName.Append("_0x");

                            tableName.Append(newInst.ToString("X16"));

                            myNmap.addName(newInst, tableName.ToString());
                            nMap_changed = true;
                        }
                    }
                }
                // No slot is missing after the copy, so the Copy to Missing column is hidden. The
                // Add a String grid is rebuilt to include the new slots.
                LangListUpdate(false);
                setupAddString();
            }
        }

        /// <summary>
        /// Opens the per-key editor showing the selected key's text in every slot. ListStrings is
        /// indexed by slot and stays null where a slot has no table.
        /// </summary>
        private void TextList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != TextList_dataGridView.Columns["EditText"].Index)
                return;
            if (e.RowIndex < 0) return;

            StringsListForm slEdit = new StringsListForm();
            string[] ListStrings = new string[mySTBLs.Length];
            ulong StringHashID = ulong.Parse(TextList_dataGridView.Rows[e.RowIndex].Cells[0].Value.ToString(), NumberStyles.HexNumber);

            for (int i = 0; i < mySTBLs.Length; i++)
            {
                if (gotSTBL[i])
                {
                    ListStrings[i] = mySTBLs[i].getText(StringHashID);
                }
            }
            // A null result means cancel, and an empty array means delete the key. Otherwise, each
            // non-null entry is written to the slot at that index.
            string[] updated = slEdit.ShowAndReturnData(ListStrings, StringHashID);

            if (updated != null)
            {
                if (updated.Length > 0)
                {
                    for (int i = 0; i < updated.Length; i++)
                    {
                        if (updated[i] != null)
                        {
                            mySTBLs[i].Update(StringHashID, updated[i]);
                            modSTBL[i] = true;
                        }
                    }
                    // The visible row shows the default language, so it is refreshed from
                    // updated[tmpLang].
                    TextList_dataGridView.Rows[e.RowIndex].Cells["StringText"].Value = updated[tmpLang];
                }
                else
                {
                    for (int i = 0; i < mySTBLs.Length; i++)
                    {
                        if (gotSTBL[i])
                        {
                            // Deleting a key removes it from every present slot, then removes the
                            // grid row and lowers the list's count.
                            mySTBLs[i].Remove(StringHashID);
                            modSTBL[i] = true;
                        }
                    }
                    TextList_dataGridView.Rows.RemoveAt(e.RowIndex);
                    STBLlist_dataGridView.Rows[currentSTBL].Cells[2].Value = TextList_dataGridView.Rows.Count.ToString();
                }
            }
        }

        /// <summary>
        /// Creates a new table set from the dialog. data[0] is text hashed with FNV32 into the
        /// instance, and data[1] to data[23] say whether each slot gets an empty table.
        /// </summary>
        private void AddSTBL_button_Click(object sender, EventArgs e)
        {
            AddSTBLForm addForm = new AddSTBLForm();
            object[] data = addForm.ShowAndReturnData();

            if (data != null)
            {
                try
                {
                    String newGroup = (String)data[0];
                    myInstance = FNVhash.FNV32(newGroup);
                    myType = 0x220557DA;
                    // New sets always use the string-table type and group 0. Because the 32-bit
                    // hash fits in the low bits, the slot's top byte can be added on top of it.
                    myGroup = 0x00000000;
                    mySTBLs = new STBL[23];
                    gotSTBL = new bool[23];
                    modSTBL = new bool[23];

                    bool addButtons = false;

                    string[] rowdata = new string[3];

                    for (int i = 0; i < 23; i++)
                    {
                        bool selected = (bool)data[i + 1];

                        if (selected)
                        {
                            mySTBLs[i] = new STBL();
                            ulong lang = myInstance + (ulong)i * 0x0100000000000000;
                            gotSTBL[i] = true;
                            modSTBL[i] = true;

                            // As in CopyLanguage, names are added only when a name map already
                            // exists.
                            if ((myNmap != null) && (myNmap.getName(lang) == null))
                            {
                                StringBuilder tableName = new StringBuilder("Strings_");
                                tableName.Append(Enum.GetName(typeof(XmodsEnums.Locales), i));

                                tableName.Append("_0x");

                                tableName.Append(lang.ToString("X16"));

                                myNmap.addName(lang, tableName.ToString());
                                nMap_changed = true;
                            }
                        }
                        else
                            addButtons = true;
                    }

                    // Picks the default slot the same way as on open: the preferred slot if it was
                    // chosen, otherwise the lowest selected slot.
                    if (gotSTBL[myLanguageCode]) tmpLang = myLanguageCode;
                    else
                    {
                        for (int i = 0; i < 23; i++)
                        {
                            if (gotSTBL[i])
                            {
                                tmpLang = i;
                                break;
                            }
                        }
                    }

                    // Only the default-language table gets a list row.
                    ulong defLang = myInstance + (ulong)tmpLang * 0x0100000000000000;
                    rowdata[0] = "220557DA:00000000:" + defLang.ToString("X16");
                    if (myNmap != null)
                        rowdata[1] = myNmap.getName(defLang);
                    else rowdata[1] = "";
                    rowdata[2] = mySTBLs[tmpLang].NumberStrings.ToString();
                    STBLlist_dataGridView.Rows.Add(rowdata);

                    AddSTBL_button.Visible = false;
                    addStrings.Enabled = true;
                    // The new set is shown as list row 0 and recorded as current. Its tables are
                    // all new, so every selected slot is already flagged for saving.
                    STBLlist_dataGridView.Rows[0].Selected = true;
                    LangListUpdate(addButtons);
                    setupAddString();
                    saveToolStripMenuItem.Enabled = true;
                    saveAsPackageToolStripMenuItem.Enabled = true;
                    currentSTBL = 0;
                }
                catch (Exception ex)
                { MessageBox.Show("Can't create new STBL" + Environment.NewLine + ex.Message + ex.StackTrace); }
            }

        }

        /// <summary>
        /// Rebuilds the Add a String grid with one blank row per present slot, in slot order. The
        /// hidden third cell holds the slot number that the buttons read back.
        /// </summary>
        private void setupAddString()
        {
            AddString_dataGridView.Rows.Clear();
            string[] rowData = new string[3];
            for (int i = 0; i < 23; i++)
            {
                if (gotSTBL[i])
                {
                    rowData[0] = CountryName(i);
                    rowData[1] = "";
                    rowData[2] = i.ToString();
                    AddString_dataGridView.Rows.Add(rowData);
                }
            }
            // The English copy needs slot 0 and the preferred copy needs the preferred slot, so
            // each button is enabled only when that table exists.
            AddStringEnglishCopy_button.Enabled = gotSTBL[0];
            AddStringPrefLangCopy_button.Enabled = gotSTBL[myLanguageCode];
        }

        /// <summary>
        /// Copies the first grid row's text into every other row whose text sorts at or below a
        /// single space. Rows are added in slot order, so row 0 is slot 0 whenever this button is
        /// enabled.
        /// </summary>
        private void AddStringEnglishCopy_button_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < AddString_dataGridView.Rows.Count; i++)
            {
                int j = int.Parse(AddString_dataGridView.Rows[i].Cells[2].Value.ToString());
                if (gotSTBL[j] && (j != 0) && (String.CompareOrdinal(AddString_dataGridView.Rows[i].Cells[1].Value.ToString(), " ") <= 0))
                    AddString_dataGridView.Rows[i].Cells[1].Value = AddString_dataGridView.Rows[0].Cells[1].Value.ToString();
            }
        }

        /// <summary>
        /// Finds the preferred slot's row by its hidden slot number, then copies its text into the
        /// blank rows of every other slot. primText stays "" if no row has that slot.
        /// </summary>
        private void AddStringPrefLangCopy_button_Click(object sender, EventArgs e)
        {
            string primText = "";
            for (int i = 0; i < AddString_dataGridView.Rows.Count; i++)
            {
                if (int.Parse(AddString_dataGridView.Rows[i].Cells[2].Value.ToString()) == myLanguageCode)
                {
                    primText = AddString_dataGridView.Rows[i].Cells[1].Value.ToString();
                    break;
                }
            }

            for (int i = 0; i < AddString_dataGridView.Rows.Count; i++)
            {
                int j = int.Parse(AddString_dataGridView.Rows[i].Cells[2].Value.ToString());
                if (gotSTBL[j] && (j != myLanguageCode) && (String.CompareOrdinal(AddString_dataGridView.Rows[i].Cells[1].Value.ToString(), " ") <= 0))
                    AddString_dataGridView.Rows[i].Cells[1].Value = primText;
            }
        }

        /// <summary>
        /// Needs either key text or a hex key. When both are filled in, the hex value wins and the
        /// text is ignored.
        /// </summary>
        private void AddStringGo_button_Click(object sender, EventArgs e)
        {
            if ((String.CompareOrdinal(AddStringKeyText.Text, " ") <= 0) && (String.CompareOrdinal(AddStringKeyValue.Text, " ") <= 0))
            {
                MessageBox.Show("You must enter either Key Text to Hash or a Key Hashed Value" + Environment.NewLine
                        + "to be used for the string key!");
                return;
            }

            ulong keyhash = 0;

            if (String.CompareOrdinal(AddStringKeyValue.Text, " ") > 0)
            {
                try
                {
                    keyhash = UInt64.Parse(AddStringKeyValue.Text, NumberStyles.HexNumber);
                }
                catch
                {
                    MessageBox.Show("You've entered an invalid hexidecimal number as the Key Hashed Value!");
                    return;
                }
            }
            else
            {
                // Text keys are hashed with the 64-bit FNV function to give the string key.
                keyhash = FNVhash.FNV64(AddStringKeyText.Text);
            }

            for (int i = 0; i < AddString_dataGridView.Rows.Count; i++)
            {
                int j = int.Parse(AddString_dataGridView.Rows[i].Cells[2].Value.ToString());
                if (gotSTBL[j])
                {
                    // Adds the key with each row's text, blank or not, to that row's slot, then
                    // clears the cell for the next entry.
                    mySTBLs[j].Add(keyhash, AddString_dataGridView.Rows[i].Cells[1].Value.ToString());
                    AddString_dataGridView.Rows[i].Cells[1].Value = "";
                    modSTBL[j] = true;
                }
            }

            AddStringKeyText.Text = "";
            AddStringKeyValue.Text = "";
            string[] entrystr = new string[2];
            entrystr[0] = keyhash.ToString("X16");
            // The new Strings-tab row shows the default language's text, read back from its table
            // by key.
            entrystr[1] = mySTBLs[tmpLang].getText(keyhash);
            TextList_dataGridView.Rows.Add(entrystr);
            // The STBL list's count cell is set from the text list's row count.
            STBLlist_dataGridView.Rows[currentSTBL].Cells[2].Value = TextList_dataGridView.Rows.Count.ToString();
        }

        /// <summary>
        /// Only clears the inputs. Strings already added by Add String stay in the tables.
        /// </summary>
        private void AddStringCancel_button_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < AddString_dataGridView.Rows.Count; i++)
            {
                AddString_dataGridView.Rows[i].Cells[1].Value = "";
            }
            AddStringKeyText.Text = "";
            AddStringKeyValue.Text = "";
        }
    }
}
