/*
 * Shared driver for the window tests. It builds packages on disk through the package library,
 * starts MainForm, and presses menu items and grid cells through reflection on private fields and
 * handlers. It also answers every modal dialog from a timer while the action that opened it
 * blocks. Any call that may open a dialog must go inside Run, with one answer per dialog in the
 * order they appear. Messages holds the text of each message box seen during the latest Run, and
 * parallel tests are off because this state and the open forms are shared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EasySTBLmanager;
using s3pi.Interfaces;
using s3pi.Package;
using Xmods.DataLib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class UI
{
    /// <summary>
    /// Lang steps the top byte of an instance, so SetA + 7 * Lang is 0x07000000A1B2C3D4, the French
    /// table that the name map names.
    /// </summary>
    public const ulong SetA = 0xA1B2C3D4, SetB = 0x55667788, Lang = 0x0100000000000000;
    public const uint GroupB = 0x000000B0;
    public static List<string> Messages = new List<string>();

    /// <summary>Runs act; each modal dialog that opens meanwhile gets the next answer in turn.</summary>
    public static void Run(Action act, params Action<Form>[] answers)
    {
        Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
        HashSet<Form> busy = new HashSet<Form>();
        Exception error = null;
        DateTime deadline = DateTime.Now.AddSeconds(10);
        Messages.Clear();
        // A Windows Forms timer ticks on the UI thread's message loop, which keeps running inside
        // the modal ShowDialog made by act.
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += delegate
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // busy stops a form from being answered twice while its queued answer has not yet
                // run.
                if (!f.Modal || !f.Visible || busy.Contains(f)) continue;
                busy.Add(f);
                if (f.GetType().Name == "MessageBoxForm")
                    Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                // Once the answers run out or the ten-second deadline passes, a dialog gets no
                // answer; it is cancelled, and Run later throws with its title.
                Action<Form> answer = queue.Count > 0 && DateTime.Now < deadline ? queue.Dequeue() : null;
                if (answer == null) error = error ?? new Exception("unanswered dialog " + f.Text);
                // The answer runs later through BeginInvoke, so the tick returns and the dialog is
                // fully shown before it is filled. An exception there is kept and the dialog
                // cancelled so act can still return.
                f.BeginInvoke((Action)delegate
                {
                    try { if (answer == null) f.DialogResult = DialogResult.Cancel; else answer(f); }
                    catch (Exception ex) { error = error ?? ex; f.DialogResult = DialogResult.Cancel; }
                    busy.Remove(f);
                });
            }
        };
        timer.Start();
        try { act(); }
        finally { timer.Stop(); }
        // Errors from answers are rethrown only after the timer stops; answers left in the queue
        // mean fewer dialogs appeared than expected.
        if (error != null) throw error;
        Assert.Empty(queue);
    }

    public static Action<Form> Answer(DialogResult result)
    {
        return f => f.DialogResult = result;
    }

    /// <summary>Answers a file dialog with path.</summary>
    public static Action<Form> File(string path)
    {
        return f =>
        {
            // Picks the file-name box by its exact ComboBox type and DropDown style, skipping
            // other combo boxes in the dialog.
            All<ComboBox>(f).First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            All<Button>(f).First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        };
    }

    /// <summary>Fills a dialog through fill, then clicks its button with the text button.</summary>
    public static Action<Form> Click(string button, Action<Form> fill = null)
    {
        return f =>
        {
            if (fill != null) fill(f);
            All<Button>(f).First(b => b.Text == button).PerformClick();
        };
    }

    public static IEnumerable<T> All<T>(Control c)
    {
        foreach (Control child in c.Controls)
        {
            // Depth-first walk of every descendant, yielding each child before its own children.
            if (child is T) yield return (T)(object)child;
            foreach (T t in All<T>(child)) yield return t;
        }
    }

    public static T Get<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    public static DataGridView Grid(Control f, string name)
    {
        // Indexing throws when no control anywhere below has that name.
        return (DataGridView)f.Controls.Find(name, true)[0];
    }

    public static string[] Column(DataGridView grid, int col)
    {
        return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[col].Value)).ToArray();
    }

    public static void Menu(MainForm form, string item)
    {
        Get<ToolStripMenuItem>(form, item).PerformClick();
    }

    /// <summary>Clicks cell (column name, row) of a MainForm grid through its CellClick handler.</summary>
    public static void Cell(MainForm form, string grid, string handler, string column, int row)
    {
        DataGridView g = Grid(form, grid);
        // Calls the private handler directly with new event args for that column index and row,
        // without raising the grid's events.
        typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(form, new object[] { g, new DataGridViewCellEventArgs(g.Columns[column].Index, row) });
    }

    public static string TempPath(string name)
    {
        string dir = Path.Combine(Path.GetTempPath(), "stbltests");
        Directory.CreateDirectory(dir);
        string path = Path.Combine(dir, name);
        // Deleting first gives each test a missing file; deleting a file that is not there does
        // not throw.
        System.IO.File.Delete(path);
        return path;
    }

    /// <summary>
    /// Writes a package through the package library: set A in English, French and German, set B
    /// in English and French in group GroupB, and (withMap) a name map naming set A's English and French tables.
    /// </summary>
    public static string MakePackage(string name, bool withMap = true, bool withTables = true)
    {
        string path = TempPath(name);
        // Writes a 96-byte header with the signature and two set bytes, the rest zero, so
        // OpenPackage can open the file for writing.
        byte[] header = new byte[96];
        "DBPF".Select(c => (byte)c).ToArray().CopyTo(header, 0);
        header[4] = 2;
        header[60] = 3;
        System.IO.File.WriteAllBytes(path, header);
        Package pkg = Package.OpenPackage(0, path, true);
        if (withTables)
        {
            AddTable(pkg, SetA, 0, 0, "Hello", "Goodbye");
            AddTable(pkg, SetA + 7 * Lang, 0, 0, "Bonjour", "Au revoir");
            AddTable(pkg, SetA + 8 * Lang, 0, 0, "Hallo", "Tschüss");
            AddTable(pkg, SetB, GroupB, 0xC0, "Red chair", "Blue table", "Sofa");
            AddTable(pkg, SetB + 7 * Lang, GroupB, 0xC0, "Chaise rouge", "Table bleue", "Canapé");
        }
        if (withMap)
        {
            NameMap map = new NameMap();
            map.addName(SetA, "Strings_ENG_US_0x00000000A1B2C3D4");
            map.addName(SetA + 7 * Lang, "Strings_FRE_FR_0x07000000A1B2C3D4");
            MemoryStream ms = new MemoryStream();
            map.WriteFile(new BinaryWriter(ms));
            pkg.AddResource(new TGIBlock(0, null, 0x0166038C, 0, 0), ms, true);
        }
        pkg.SavePackage();
        return path;
    }

    static void AddTable(Package pkg, ulong instance, uint group, ulong firstKey, params string[] texts)
    {
        STBL table = new STBL();
        // Keys start at firstKey + 1, so set B with firstKey 0xC0 gets keys 0xC1 to 0xC3 and set A
        // gets keys 1 and 2.
        for (int i = 0; i < texts.Length; i++) table.Add(firstKey + 1 + (ulong)i, texts[i]);
        MemoryStream ms = new MemoryStream();
        table.WriteSTBL(new BinaryWriter(ms));
        pkg.AddResource(new TGIBlock(0, null, 0x220557DA, group, instance), ms, true);
    }

    /// <summary>Reads a table back from a package file through the package library.</summary>
    public static STBL ReadTable(string path, ulong instance)
    {
        Package pkg = Package.OpenPackage(0, path, false);
        // Matches on the table resource type and the full instance only, so the group is ignored.
        IResourceIndexEntry rc = pkg.Find(r => r.ResourceType == 0x220557DA && r.Instance == instance);
        return rc == null ? null : new STBL(new BinaryReader(pkg.GetResource(rc)));
    }

    public static NameMap ReadMap(string path)
    {
        Package pkg = Package.OpenPackage(0, path, false);
        IResourceIndexEntry rc = pkg.Find(r => r.ResourceType == 0x0166038C);
        return rc == null ? null : new NameMap(new BinaryReader(pkg.GetResource(rc)));
    }

    /// <summary>Starts the program's main window, as Program does, and opens path in it.</summary>
    public static MainForm Open(string path)
    {
        MainForm form = Start();
        Run(() => Menu(form, "openPackageToolStripMenuItem"), File(path));
        return form;
    }

    public static MainForm Start()
    {
        MainForm form = new MainForm();
        form.Show();
        return form;
    }
}
