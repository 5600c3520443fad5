/*
 * Each test names one of FMain's private handlers as a string and passes it, with the window as
 * sender and EventArgs.Empty, to Ui.Call. Modal dialogs that the handlers open are met by
 * Func<Form, bool> callbacks given to Ui.Answer inside a using block, and each callback returns
 * false for any form it does not handle. Read-only work (exports, About, Help, Exit) uses the
 * shared server. Each VM action goes through ActAndRefresh, which creates its own StandInServer,
 * ticks the VM's row, confirms with Yes, refreshes and returns that row's cells by column name.
 * The save and folder dialogs are filled through private fields found by reflection, so these
 * helpers depend on the dialog implementation's field and property names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace MivaTo.Tests
{
    /// <summary>
    /// The main window's menu and button jobs: exports, the three VM actions, Help and Exit.
    /// The actions change the server, so each of them signs in to a stand-in of its own.
    /// </summary>
    [Collection("server")]
    public class MainWindowActionTests
    {
        /// <summary>
        /// Comes from the "server" collection fixture. The exports and Exit sign in to it;
        /// ActAndRefresh never does.
        /// </summary>
        readonly StandInServer server;

        public MainWindowActionTests(StandInServer server)
        {
            this.server = server;
        }

        // Signs in through the login dialog, waits for the VMs and runs the body on the open window.
        static void SignedIn(string address, Action<FMain> body)
        {
            Ui.Run(() =>
            {
                // The using disposes the window after the body, also when an assertion in the body
                // throws, so a failed test does not leave the window open.
                using (var main = Ui.Start(address))
                    body(main);
            });
        }

        /// <summary>
        /// The handler is named by a string, so renaming it in FMain is not caught at compile time,
        /// only when the test runs.
        /// </summary>
        static void Click(FMain main, string handler)
        {
            Ui.Call(main, handler, main, EventArgs.Empty);
        }

        static IEnumerable<Control> All(Control parent)
        {
            // Walks depth-first and yields each control before its own children, at every depth.
            // The parent itself is left out, so buttons and trees nested in panels of a dialog
            // window are found.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        // Private fields of Mono's dialogs live on their base classes.
        static T Field<T>(object target, string name)
        {
            // Climbs from the runtime type up to object, so a field declared on any base class is
            // found. The first type that declares the name wins, which means a same-named field on
            // a derived type hides the one on its base.
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(target);
            }
            // Thrown when no type in the chain has the field, so the test fails with the field's
            // name instead of a later null reference.
            throw new MissingFieldException(target.GetType().Name, name);
        }

        // The dialog a file or folder dialog window belongs to, or null for other windows.
        static CommonDialog Dialog(Form form)
        {
            // A form whose type is named DialogForm is taken as a file or folder dialog window,
            // and its owner field as the CommonDialog behind it. Any other form, such as a message
            // box, gives null, so the callers decline it.
            return form.GetType().Name == "DialogForm" ? Field<CommonDialog>(form, "owner") : null;
        }

        // Fills the save dialog as a user does: picks the file type, types the name, presses Save
        // (or Cancel when file is null).
        static Func<Form, bool> SaveAs(string file, int fileType = 0)
        {
            return form =>
            {
                // The as-cast also turns away folder browser windows: the callback returns false,
                // and the form counts as not handled by this answer.
                var dialog = Dialog(form) as SaveFileDialog;
                if (dialog == null)
                    return false;
                if (file == null)
                {
                    // Cancel still returns true: the dialog has been answered, only without a
                    // file.
                    Field<Button>(dialog, "cancelButton").PerformClick();
                    return true;
                }
                // The name has no extension, so the selected type supplies it. In the export test,
                // "tools" with index 1 becomes tools.xlsx and with index 0 becomes tools.csv, and
                // the test then opens those files.
                Field<ComboBox>(dialog, "fileTypeComboBox").SelectedIndex = fileType;
                Field<ComboBox>(dialog, "fileNameComboBox").Text = file;
                Field<Button>(dialog, "openSaveButton").PerformClick();
                return true;
            };
        }

        // Opens My Computer in the folder browser's tree, goes down to the folder, selects it and
        // presses OK.
        static Func<Form, bool> ChooseFolder(string folder)
        {
            return form =>
            {
                var dialog = Dialog(form) as FolderBrowserDialog;
                if (dialog == null)
                    return false;
                // The first TreeView anywhere in the dialog window is taken as the folder tree.
                var tree = All(form).OfType<TreeView>().First();
                // Expands the node first so that its subnodes exist. It then picks the subnode
                // whose RealPath, read by reflection because TreeNode has no such property, equals
                // path exactly; First throws when none matches.
                Func<TreeNode, string, TreeNode> child = (node, path) =>
                {
                    node.Expand();
                    return node.Nodes.Cast<TreeNode>().First(n => Convert.ToString(n.GetType().GetProperty("RealPath").GetValue(n)) == path);
                };
                var current = child(child(tree.Nodes[0], "MyComputer://"), "/");
                // Empty parts from leading, doubled or trailing slashes are dropped. For
                // "/tmp/abc" the loop steps to "/tmp" and then "/tmp/abc", matching each full path
                // against RealPath.
                var parts = folder.Split('/').Where(p => p != "").ToList();
                for (int i = 0; i < parts.Count; i++)
                    current = child(current, "/" + string.Join("/", parts.Take(i + 1)));
                tree.SelectedNode = current;
                Field<Button>(dialog, "okButton").PerformClick();
                return true;
            };
        }

        static bool Yes(Form form)
        {
            // The ampersand is stripped because a button text may carry a mnemonic marker such as
            // "&Yes". A form without a Yes button is declined.
            var yes = All(form).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
            if (yes == null)
                return false;
            yes.PerformClick();
            return true;
        }

        // Ticks the row's check box the way a click does: the grid edits the cell and commits it
        // when the focus moves on to the button.
        static void Tick(DataGridView grid, string nameColumn, string vm)
        {
            // First throws when no row's name cell equals vm, so a VM missing from the tab fails
            // here.
            var row = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[nameColumn].Value) == vm);
            // Column 0 is taken to be the check box column, and making it current lets the grid
            // start editing that cell.
            grid.CurrentCell = row.Cells[0];
            Ui.Call(grid, "OnCellContentClick", new DataGridViewCellEventArgs(0, row.Index));
            // EndEdit stands in for the focus moving to the button: it commits the tick before the
            // button handler reads the rows.
            grid.EndEdit();
        }

        // Runs an action against a stand-in of its own, then refreshes and returns the tab's
        // row for the VM.
        static Dictionary<string, string> ActAndRefresh(string tabHandler, string grid, string nameColumn, string vm, string button)
        {
            // Filled inside the callback and read only after the window and the own server are
            // gone. It stays empty when no row names the VM after the refresh, which the USB test
            // relies on.
            var row = new Dictionary<string, string>();
            // A fresh server per action keeps the change off the shared one that the other tests
            // read. The using disposes it after the window has closed.
            using (var own = new StandInServer())
                SignedIn(own.Address, main =>
                {
                    Click(main, tabHandler);
                    var view = Ui.Get<DataGridView>(main, grid);
                    Tick(view, nameColumn, vm);
                    // The Yes answer is in place only inside this using, that is, for the button's
                    // confirmation prompt.
                    using (Ui.Answer(Yes))
                        Click(main, button);
                    Click(main, "refreshToolStripMenuItem_Click");
                    // Every cell of each matching row is stored under its column's Name, so a
                    // later matching row would overwrite the values of an earlier one.
                    foreach (var r in view.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells[nameColumn].Value) == vm))
                        foreach (DataGridViewCell cell in r.Cells)
                            row[view.Columns[cell.ColumnIndex].Name] = Convert.ToString(cell.Value);
                });
            return row;
        }

        [Fact]
        public void DisconnectCDShowsTheDriveDisconnectedAfterARefresh()
        {
            var row = ActAndRefresh("toolStripMenuItem2_Click", "dataGridvCD", "vCDVMName", "web01", "buttonDisconnectCD_Click");
            // The cell holds the bool's string form, hence "False".
            Assert.Equal("False", row["vCDConnected"]);
        }

        [Fact]
        public void RemoveUSBDeviceTakesTheDeviceOffTheVM()
        {
            var row = ActAndRefresh("toolStripMenuItem3_Click", "dataGridvUSB", "vUSBVMName", "web01", "buttonDisconnectUSB_Click");
            // An empty dictionary means web01 has no row left on the USB tab after the refresh.
            Assert.Empty(row);
        }

        [Fact]
        public void UpgradeToolsShowsCurrentToolsAfterARefresh()
        {
            var row = ActAndRefresh("vMToolsToolStripMenuItem_Click", "dataGridvTools", "vToolsVMName", "db01", "btVMUpgrade_Click");
            Assert.Equal("toolsOk", row["vToolsTools"]);
            // Both versions come from the same row, so the installed version must now equal the
            // required one.
            Assert.Equal(row["vToolsRequiredVersion"], row["vToolsVersion"]);
        }

        [Fact]
        public void ExportWritesTheCurrentTabToCsvAndToXlsx()
        {
            var folder = Ui.NewFolder();
            SignedIn(server.Address, main =>
            {
                Click(main, "vMToolsToolStripMenuItem_Click");
                // Index 1 writes tools.xlsx first, then index 0 writes tools.csv into the same
                // folder; both come from the vTools tab opened above.
                using (Ui.Answer(SaveAs(Path.Combine(folder, "tools"), 1)))
                    Click(main, "ExportToolStripMenuItem_Click");
                using (Ui.Answer(SaveAs(Path.Combine(folder, "tools"), 0)))
                    Click(main, "ExportToolStripMenuItem_Click");
            });
            var csv = File.ReadAllLines(Path.Combine(folder, "tools.csv"));
            // TrimStart drops a UTF-8 byte order mark the writer may put before the header. The
            // csv keeps the Upgrade check box column, empty for an unticked row, hence the leading
            // comma before db01. The xlsx sheet below starts at VM, so that export leaves the
            // check box column out.
            Assert.StartsWith("Upgrade,VM,", csv[0].TrimStart('\uFEFF'));
            Assert.Contains(csv, l => l.StartsWith(",db01,poweredOn,"));
            using (var book = new XLWorkbook(Path.Combine(folder, "tools.xlsx")))
            {
                var sheet = book.Worksheets.Single();
                Assert.Equal("vTools", sheet.Name);
                Assert.Equal("VM", sheet.Cell(1, 1).GetString());
                Assert.Contains("db01", sheet.Column(1).CellsUsed().Select(c => c.GetString()));
            }
        }

        [Fact]
        public void ExportAllToCsvWritesEveryTabIntoATimestampedFolder()
        {
            var folder = Ui.NewFolder();
            SignedIn(server.Address, main =>
            {
                using (Ui.Answer(ChooseFolder(folder)))
                    Click(main, "ExportAllMenuItem_Click");
            });
            // Single asserts that exactly one folder was made inside the chosen one.
            var export = Directory.GetDirectories(folder).Single();
            // The folder name ends in the date with dashes and the time with dots between hours,
            // minutes and seconds.
            Assert.Matches(new Regex(@"MivaTo_export_all_\d{4}-\d\d-\d\d_\d\d\.\d\d\.\d\d$"), export);
            // There are 26 csv files; the Excel export in the next test has 27 sheets, one more
            // than this.
            Assert.Equal(26, Directory.GetFiles(export, "MivaTo_tab*.csv").Length);
            Assert.Contains("web01", File.ReadAllText(Path.Combine(export, "MivaTo_tabvInfo.csv")));
        }

        [Fact]
        public void ExportAllToExcelWritesEverySheetAndCancelLeavesNoCommandBehind()
        {
            var file = Path.Combine(Ui.NewFolder(), "all");
            SignedIn(server.Address, main =>
            {
                // SaveAs(null) presses Cancel, so this first call writes nothing.
                using (Ui.Answer(SaveAs(null)))
                    Click(main, "ExportAll2xlsMenuItem_Click");
                // A command left set stops the auto refresh.
                Assert.Null(Ui.Get<string>(main, "CommandToExecute"));
                // Index 0 with the name "all" is opened below as all.xlsx, so in this dialog the
                // first file type is Excel.
                using (Ui.Answer(SaveAs(file)))
                    Click(main, "ExportAll2xlsMenuItem_Click");
            });
            using (var book = new XLWorkbook(file + ".xlsx"))
            {
                Assert.Equal(27, book.Worksheets.Count);
                Assert.Equal("vMetaData", book.Worksheets.Last().Name);
                Assert.Contains("web01", book.Worksheet("vInfo").Column(1).CellsUsed().Select(c => c.GetString()));
            }
        }

        [Fact]
        public void AboutShowsTheProgramVersion()
        {
            string version = null;
            Ui.Run(() =>
            {
                // A bare FMain with no sign-in is enough to open the About box.
                using (var main = new FMain())
                using (Ui.Answer(form =>
                {
                    if (!(form is AboutBox))
                        return false;
                    // The label is searched for through all nested controls. The callback closes
                    // the form so that the modal call can return.
                    version = form.Controls.Find("labelVersion", true)[0].Text;
                    form.Close();
                    return true;
                }))
                    Click(main, "aboutToolStripMenuItem_Click");
            });
            // The value is compared with FMain's assembly version, so the box must show the
            // program's version and not the test assembly's.
            Assert.Equal("Version " + typeof(FMain).Assembly.GetName().Version, version);
        }

        [Fact]
        public void HelpLinksFailSilentlyWhereNothingCanOpenThem()
        {
            // An empty search path leaves the shell nothing to open a page or a file with.
            var path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", Ui.NewFolder());
            try
            {
                Ui.Run(() =>
                {
                    using (var main = new FMain())
                    {
                        // No assertion follows: the test passes when none of the three handlers
                        // throws.
                        Click(main, "CheckForUpdatestoolStripMenu_Click");
                        Click(main, "twittertoolStripMenuItem_Click");
                        Click(main, "documentationToolStripMenuItem_Click");
                    }
                });
            }
            finally
            {
                // Restored in finally so that a failing handler cannot leave the rest of the test
                // process with the empty PATH.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void ExitDisconnectsAndClosesTheWindow()
        {
            SignedIn(server.Address, main =>
            {
                Click(main, "exitToolStripMenuItem_Click");
                // Checked inside the body, right after the handler and before SignedIn's using
                // disposes the window, so the handler itself must have disconnected and disposed
                // it.
                Assert.False(VISDK.Connected);
                Assert.True(main.IsDisposed);
            });
        }
    }
}
