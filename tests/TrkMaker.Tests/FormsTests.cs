/*
 * Drives the program's Windows Forms parts as a user would: the main window started through
 * Module.WinMain, the TrkMakerEdit editor saving and reloading an XML document, copy and paste
 * between grid rows, and the options dialog storing a checkbox in a registry setting. Sta runs
 * each test body on its own STA thread and rethrows whatever it threw. Field and Click reach
 * private fields and handlers by reflection, and SelectRow moves the grid's current row through
 * GetCurrency. Tests that touch a temporary file or the registry delete or restore it in a finally
 * block, so a failed assertion leaves nothing behind.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static TrkMaker.Tests.TestDocuments;

namespace TrkMaker.Tests
{
    /// <summary>
    /// The main window, the editor and the options, driven on an STA thread as a user drives them.
    /// </summary>
    public class FormsTests
    {
        /// <summary>Runs form code on a new STA thread and rethrows what it threw.</summary>
        static void Sta(Action action)
        {
            // The exception is captured inside the thread and thrown only after Join, so it
            // reaches the test thread with its original stack trace; an exception escaping the
            // bare thread would end the process instead of failing the test.
            ExceptionDispatchInfo error = null;
            Thread thread = new Thread(() => {
                try { action(); } catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
            });
            // Windows Forms windows and modal dialogs need a single-threaded apartment, and the
            // state has to be set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            error?.Throw();
        }

        /// <summary>
        /// Finds an instance field by exact name, public or not; a wrong name gives a null
        /// FieldInfo and so a NullReferenceException, and a wrong T gives an InvalidCastException.
        /// </summary>
        static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(form);

        /// <summary>
        /// Only non-public instance methods are found; the form is passed as its own sender with
        /// EventArgs.Empty, the shape of an ordinary click handler.
        /// </summary>
        static void Click(object form, string handler) =>
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });

        /// <summary>Makes the given row of the editor's grid the current one, as a click on its header does.</summary>
        static void SelectRow(TrkMakerEdit edit, int index)
        {
            // These are filled in by GetCurrency and then ignored; only its result is checked, and
            // it must be true for the index to count as selected.
            CurrencyManager currency = null; DataView view = null; DataTable table = null; DataRow row = null, parent = null;
            Assert.True(edit.GetCurrency(ref currency, ref view, ref table, ref row, ref parent, index));
        }

        [Fact]
        public unsafe void MainWindowComesUpAsMainStartsIt()
        {
            // Written on the STA thread and read only after Sta has joined it.
            string title = null;
            int buttons = 0;
            Sta(() => {
                // The handler removes itself on its first call, so the window is inspected once,
                // after WinMain's message loop is running and the form exists; closing it ends the
                // loop and lets WinMain return.
                EventHandler idle = null;
                idle = (s, e) => {
                    Application.Idle -= idle;
                    Form main = Application.OpenForms.OfType<Form1>().First();
                    title = main.Text;
                    buttons = main.Controls.OfType<Button>().Count();
                    main.Close();
                };
                Application.Idle += idle;
                // Blocks in the message loop until the main form closes.
                Module.WinMain(null, null, null, 0);
            });
            Assert.Equal("TrackMaker  V1.11a", title);
            // Counts only buttons that sit directly in the form's Controls, not ones nested inside
            // other containers.
            Assert.Equal(15, buttons);
        }

        [Fact]
        public void HelpTextShipsWithTheProgram()
        {
            // A null stream means no resource of that manifest name is embedded in the assembly
            // holding Form1.
            Assert.NotNull(typeof(Form1).Assembly.GetManifestResourceStream("TrkMaker.TrkMaker.txt"));
        }

        [Fact]
        public void EditorSavesAndReloadsTheDocument()
        {
            // A fresh GUID in the name keeps parallel runs apart; the finally block deletes the
            // file whether or not the assertions pass.
            string file = Path.Combine(Path.GetTempPath(), "TrkMakerEdit." + Guid.NewGuid().ToString("N") + ".xml");
            try {
                Sta(() => {
                    TrkMakerEdit edit = new TrkMakerEdit(null);
                    edit.m_XMLFileName = string.Empty;
                    edit.Show();
                    DataSet doc = Field<DataSet>(edit, "pDBase");
                    Assert.Equal(18, Field<ListBox>(edit, "listBoxTables").Items.Count);
                    // Section ends up with four values filled; the Traction row is passed the
                    // section as its parent, which is how GetChildRows("Section_Traction") finds
                    // it after the reload.
                    DataRow section = AddRow(doc.Tables["Section"], null, "Index", 1, "Type", 2, "Length", 120.5, "Radius", 300.0);
                    AddRow(doc.Tables["Traction"], section, "Lat_Start", -6.0, "Lat_End", 6.0, "Grip", 3, "Width", 12f);
                    edit.WriteXML(file);
                    edit.Close();

                    // OpenXML returns a new editor whose title is the loaded file's path.
                    TrkMakerEdit again = new Form1().OpenXML(file);
                    Assert.Equal(file, again.Text);
                    DataSet read = Field<DataSet>(again, "pDBase");
                    Assert.Equal(1, read.Tables["Section"].Rows.Count);
                    DataRow readSection = read.Tables["Section"].Rows[0];
                    // Compared as boxed objects, so the types count too: the int 1 and 2 given to
                    // AddRow must come back as ushort and sbyte, as the reloaded schema types
                    // them.
                    Assert.Equal(new object[] { (ushort)1, (sbyte)2, 120.5, 300.0 },
                        new[] { "Index", "Type", "Length", "Radius" }.Select(c => readSection[c]).ToArray());
                    DataRow traction = Assert.Single(readSection.GetChildRows("Section_Traction"));
                    Assert.Equal(new object[] { -6.0, 6.0, (ushort)3, 12f },
                        new[] { "Lat_Start", "Lat_End", "Grip", "Width" }.Select(c => traction[c]).ToArray());
                    again.Close();
                });
            } finally {
                File.Delete(file);
            }
        }

        [Fact]
        public void PasteTakesTheCopiedRowsValues()
        {
            Sta(() => {
                TrkMakerEdit edit = new TrkMakerEdit(null);
                edit.Show();
                DataTable sections = Field<DataSet>(edit, "pDBase").Tables["Section"];
                // The copied row fills Angle_Change and Radius, which the pasted row lacks, so the
                // column-by-column check below shows that the paste brings those values over too.
                DataRow copied = AddRow(sections, null, "Index", 4, "Type", -1, "Start", 10.25, "Length", 50.0, "Angle_Change", 0.5, "Radius", 80.0);
                DataRow pasted = AddRow(sections, null, "Index", 5, "Type", 1, "Start", 60.25, "Length", 20.0);
                Field<ListBox>(edit, "listBoxTables").SelectedItem = "Section";
                // Row 0 is meant as the copied row and row 1 as the pasted one, in the order they
                // were added.
                SelectRow(edit, 0);
                Click(edit, "menuItemCopy_Click");
                SelectRow(edit, 1);
                Click(edit, "menuItemPaste_Click");
                foreach (DataColumn column in sections.Columns)
                    if (column.ColumnMapping != MappingType.Hidden)
                        Assert.Equal(copied[column], pasted[column]);
                // Hidden columns are left out of the comparison, and the Section_Id key must stay
                // distinct after the paste.
                Assert.NotEqual(copied["Section_Id"], pasted["Section_Id"]);
                edit.Close();
            });
        }

        [Fact]
        public void OptionsStoreATickedBoxOnOkAndNothingOnCancel()
        {
            string name = TrkMakerOptions.GplTrkSetting;
            // The current value is saved so that the finally block can put it back.
            int before = Module.ReadRegistrySetting(name, 0);
            try {
                // Starting from 0 means a stored 1 afterwards can only have come from OK.
                Module.WriteRegistrySetting(name, 0);
                bool reloaded = false;
                Sta(() => RunOptions(options => Field<CheckBox>(options, "CheckGPL").Checked = true, "ButtonOK"));
                Assert.Equal(1, Module.ReadRegistrySetting(name, 0));
                // The second run checks two things at once: the dialog shows the stored 1 when it
                // opens, and unticking followed by Cancel leaves the registry at 1.
                Sta(() => RunOptions(options => {
                    reloaded = Field<CheckBox>(options, "CheckGPL").Checked;
                    Field<CheckBox>(options, "CheckGPL").Checked = false;
                }, "ButtonCancel"));
                Assert.True(reloaded);
                Assert.Equal(1, Module.ReadRegistrySetting(name, 0));
            } finally {
                Module.WriteRegistrySetting(name, before);
            }
        }

        /// <summary>Shows the options dialog, lets <paramref name="act"/> work on it, then presses OK or Cancel.</summary>
        static void RunOptions(Action<TrkMakerOptions> act, string button)
        {
            // The dialog is disposed once ShowDialog returns.
            using (TrkMakerOptions options = new TrkMakerOptions()) {
                // Shown fires once the modal loop is running; the button click must close the
                // dialog, or ShowDialog would never return and the test would hang.
                options.Shown += (s, e) => {
                    act(options);
                    Field<Button>(options, button).PerformClick();
                };
                options.ShowDialog();
            }
        }
    }
}
