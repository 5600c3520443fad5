/*
 * Main window of an inventory and export tool that signs in to a server through the static VISDK
 * class, loads the inventory and shows it in per-category grids. FMain_Load reads command-line
 * options, connects either from those options or through the FLogin dialog, then copies saved
 * settings into the static HealthClass, FilterClass and PreferencesClass before the first
 * inventory query. When a "-c" export command was given, the same load path runs the export right
 * after the query, disconnects and closes the form. The keep-alive timer pings the session and can
 * re-query the inventory on a tick count. The menu handlers export one grid or all grids to a file
 * or folder the user picks.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using log4net;

namespace MivaTo
{
    public partial class FMain : Form
    {
        public FMain()
        {
            // Logging is configured first so that every later debug call, including those made
            // during InitializeComponent-triggered events, goes to the configured appenders.
            log4net.Config.XmlConfigurator.Configure();
            // Under Mono, SOAP calls made on the UI thread (sign-in, vHost, keep-alive, actions)
            // sometimes never returned while a WinForms synchronization context was installed;
            // without one they complete.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // Turning off auto-install alone only stops new contexts from being created; this also
            // clears any context already set on the current thread.
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            InitializeComponent();
        }

        /// <summary>
        /// Runs the whole start-up sequence: parse options, connect, load settings, query, fill the
        /// first tab, then run a batch export if one was asked for. In command-line mode a failed
        /// connection ends the program with ExitCode -1 and no dialog; in interactive mode the
        /// login dialog gets one chance before the form closes.
        /// </summary>
        private void FMain_Load(object sender, EventArgs e)
        {
            MethodBase method = MethodInfo.GetCurrentMethod();
            if (logger.IsDebugEnabled)
                logger.Debug(method.Name + " Started");

            // Reset before parsing, so only the presence of "-c" switches the program into
            // command-line mode.
            VISDK.StartedCommandFromCLI = false;
            var args = Environment.GetCommandLineArgs();
            // Element 0 is the program path, so a length above 1 means at least one option was
            // passed.
            if (args.Length > 1)
            {
                // GetOption compares case-insensitively, so any casing of "/help" shows the
                // message and closes the form before any connection attempt.
                if (GetOption(args, "/help") || GetOption(args, "/Help"))
                {
                    MessageBox.Show(
                        "Please check the documentation for the commandline options.",
                        "MivaTo Commandline options", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    if (logger.IsDebugEnabled)
                        logger.Debug(method.Name + " Please check the documentation for the commandline options message and close().");
                    Close();
                    return;
                }

                // Each of these stays null when its option is absent or is the last argument with
                // no value after it.
                VISDK.Server = GetOptionValue(args, "-s");
                VISDK.Username = GetOptionValue(args, "-u");
                VISDK.Password = GetOptionValue(args, "-p");

                // The password may be passed encrypted; if Decrypt throws, the exception is
                // swallowed and Password keeps the raw text from the command line.
                try
                {
                    VISDK.Password = VISDK.Decrypt(VISDK.Password);
                }
                catch
                {
                }

                // Connect gets false when "-u" is present anywhere in the arguments and true
                // otherwise; the same rule is used again in the "-c" branch, so exactly one
                // connect attempt is made whichever branch runs.
                if (!GetOption(args, "-c"))
                {
                    if (GetOption(args, "-u"))
                        VISDK.Connect(false);
                    else
                        VISDK.Connect(true);
                }

                // In command-line mode the export settings are read before connecting. Boolean
                // switches are true only when the switch itself appears, and values come from the
                // argument that follows the option.
                if (GetOption(args, "-c"))
                {
                    VISDK.StartedCommandFromCLI = true;
                    CommandToExecute = GetOptionValue(args, "-c");
                    ExportDir = GetOptionValue(args, "-d");
                    ExportFile = GetOptionValue(args, "-f");
                    ExcludeCustomAnnotations = GetOption(args, "-ExcludeCustomAnnotations");
                    ExcludeTags = GetOption(args, "-ExcludeTags");
                    GetFriendlyNames = GetOption(args, "-GetFriendlyNames");
                    GetFileInfo = GetOption(args, "-GetFileInfo");
                    DBColumnNames = GetOption(args, "-DBColumnNames");

                    if (GetOption(args, "-u"))
                        VISDK.Connect(false);
                    else
                        VISDK.Connect(true);
                }
            }

            // Both operands are plain bools, so the non-short-circuit & gives the same result as
            // &&. A batch run that could not connect must not open the interactive login dialog,
            // so it closes with a failure exit code instead.
            if (!VISDK.Connected & VISDK.StartedCommandFromCLI)
            {
                Close();
                if (logger.IsDebugEnabled)
                    logger.Debug(method.Name + " Not connected, close and exit");
                VISDK.ExitCode = -1;
                return;
            }

            // Interactive start without a working connection: the modal login dialog is expected
            // to set VISDK.Connected when sign-in succeeds.
            if (!VISDK.Connected)
            {
                var login = new FLogin();
                login.ShowDialog();
            }

            // Still not connected after the dialog, for example when it was cancelled, so the form
            // closes without querying anything.
            if (!VISDK.Connected)
            {
                Close();
                if (logger.IsDebugEnabled)
                    logger.Debug(method.Name + " Not connected, close and exit");
                return;
            }

            // Health-check switches and thresholds are copied from saved settings into static
            // fields of HealthClass on every start.
            HealthClass.CheckCDROM = Properties.Settings.Default.HCCDROM;
            HealthClass.CheckUSB = Properties.Settings.Default.HCUSB;
            HealthClass.CheckSnapshot = Properties.Settings.Default.HCSnapshot;
            HealthClass.CheckTools = Properties.Settings.Default.HCTools;
            HealthClass.CheckZombies = Properties.Settings.Default.HCZombies;
            HealthClass.CheckInconsistentFolderNames = Properties.Settings.Default.HCInconsistentFolderNames;
            HealthClass.CheckSecurityIssues = Properties.Settings.Default.HCSecurityIssues;
            HealthClass.CheckPerformanceTips = Properties.Settings.Default.HCPerformanceTips;
            HealthClass.CheckGuestStorage = Properties.Settings.Default.HCGuestStorage;
            HealthClass.CheckGuestStoragePercentage = Properties.Settings.Default.HCGuestStoragePercentage;
            HealthClass.CheckHostStorage = Properties.Settings.Default.HCHostStorage;
            HealthClass.CheckHostStoragePercentage = Properties.Settings.Default.HCHostStoragePercentage;
            HealthClass.CheckVCPUsPerCore = Properties.Settings.Default.HCVMPerCore;
            HealthClass.CheckVCPUsPerCoreMaxvalue = Properties.Settings.Default.HCVMPerCoreMaxvalue;
            HealthClass.CheckVMsOnStorage = Properties.Settings.Default.HCVMsOnStorage;
            HealthClass.CheckVMsOnStorageMaxvalue = Properties.Settings.Default.HCVMsOnStorageMaxvalue;

            // Saved filter values are loaded only when the user chose to keep the filter;
            // otherwise FilterClass keeps whatever values it starts with.
            if (Properties.Settings.Default.FSaveFilter)
            {
                FilterClass.VirtualMachine = Properties.Settings.Default.FVirtualMachine;
                FilterClass.Template = Properties.Settings.Default.FTemplate;
                FilterClass.SRMPlaceholder = Properties.Settings.Default.FSRMPlaceholder;
                FilterClass.PoweredOn = Properties.Settings.Default.FPoweredOn;
                FilterClass.PoweredOff = Properties.Settings.Default.FPoweredOff;
                FilterClass.Suspended = Properties.Settings.Default.FSuspended;
                FilterClass.VMNameExactly = Properties.Settings.Default.FVMNameExactly;
                FilterClass.VMNameStartsWith = Properties.Settings.Default.FVMNameStartsWith;
                FilterClass.VMNameContains = Properties.Settings.Default.FVMNameContains;
                FilterClass.VMName = Properties.Settings.Default.FVMName;
                FilterClass.NotesExactly = Properties.Settings.Default.FNotesExactly;
                FilterClass.NotesStartsWith = Properties.Settings.Default.FNotesStartsWith;
                FilterClass.NotesContains = Properties.Settings.Default.FNotesContains;
                FilterClass.Notes = Properties.Settings.Default.FNotes;
                FilterClass.DataCenter = Properties.Settings.Default.FDataCenter;
                FilterClass.Cluster = Properties.Settings.Default.FCluster;
                FilterClass.Host = Properties.Settings.Default.FHost;
                FilterClass.SaveFilter = Properties.Settings.Default.FSaveFilter;
            }

            PreferencesClass.vInfoShowFolder = Properties.Settings.Default.vInfoShowFolder;
            PreferencesClass.vInfoShowAppName = Properties.Settings.Default.vInfoShowAppName;
            PreferencesClass.AutoRefresh = Properties.Settings.Default.AutoRefresh;
            PreferencesClass.AutoRefreshInterval = Properties.Settings.Default.AutoRefreshInterval;
            PreferencesClass.ExcludeAnnotations = Properties.Settings.Default.ExcludeAnnotations;
            PreferencesClass.ExcludeTags = Properties.Settings.Default.ExcludeTags;
            PreferencesClass.GetFriendlyNames = Properties.Settings.Default.GetFriendlyNames;
            PreferencesClass.GetFileInfo = Properties.Settings.Default.GetFileInfo;

            // In command-line mode each of these four preferences follows the switch alone and the
            // saved setting is ignored. For example, with ExcludeTags saved as true and no
            // "-ExcludeTags" on the command line, PreferencesClass.ExcludeTags ends up false. In
            // interactive mode StartedCommandFromCLI is false, so none of these lines fire.
            if (ExcludeCustomAnnotations & VISDK.StartedCommandFromCLI)
                PreferencesClass.ExcludeAnnotations = true;
            if (!ExcludeCustomAnnotations & VISDK.StartedCommandFromCLI)
                PreferencesClass.ExcludeAnnotations = false;
            if (ExcludeTags & VISDK.StartedCommandFromCLI)
                PreferencesClass.ExcludeTags = true;
            if (!ExcludeTags & VISDK.StartedCommandFromCLI)
                PreferencesClass.ExcludeTags = false;
            if (GetFriendlyNames & VISDK.StartedCommandFromCLI)
                PreferencesClass.GetFriendlyNames = true;
            if (!GetFriendlyNames & VISDK.StartedCommandFromCLI)
                PreferencesClass.GetFriendlyNames = false;

            if (GetFileInfo & VISDK.StartedCommandFromCLI)
                PreferencesClass.GetFileInfo = true;
            if (!GetFileInfo & VISDK.StartedCommandFromCLI)
                PreferencesClass.GetFileInfo = false;

            // DoEvents lets the wait window paint before QuerySDKInventory blocks the UI thread.
            PleaseWait = new FWait();
            PleaseWait.Show();
            Application.DoEvents();
            QuerySDKInventory();
            StatusLastRefresh.Text = "Last refresh: " + DateTime.Now.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss");
            PleaseWait.Text = "MivaTo: Processing data. Please wait.....";
            PleaseWait.Refresh();
            // InstanceUUID falls back to the server name both when the about data has no instance
            // UUID and when reading it throws.
            try
            {
                InstanceUUID = VISDK._sic.about.instanceUuid;
                if (VISDK._sic.about.instanceUuid == null)
                    InstanceUUID = VISDK.Server;
            }
            catch
            {
                InstanceUUID = VISDK.Server;
            }

            TabPagevInfo();
            PleaseWait.Close();
            Text = "MivaTo (" + VISDK.Server + ")";
            StatusUsername.Text = VISDK.Username;
            StatusServer.Text = VISDK.Server;
            // Shows the server product name followed by its API version in the status bar.
            StatusVCFullname.Text = VISDK._sic.about.fullName + "  VI API " +
                                    VISDK._sic.about.apiVersion;
            // Both timers start only after a successful connection and the first query, so
            // keep-alive never runs on a form that closed during start-up.
            KeepAliveTimer.Enabled = true;
            DisplayDataGridTimer.Enabled = true;

            // Commands are matched case-insensitively by prefix and suffix. For example,
            // "exportAll2xlsx" becomes "EXPORTALL2XLSX", which does not end in "2CSV" or "2XLS"
            // but does end in "2XLSX", so the third branch runs. Both XLS branches call the same
            // export method. A command matching none of the branches does nothing, and the form
            // stays open.
            if (CommandToExecute != null)
            {
                if (CommandToExecute.ToUpper().StartsWith("EXPORT") &&
                    CommandToExecute.ToUpper().EndsWith("2CSV"))
                {
                    isBatch = true;
                    ExportAllorOne2CSVStartedFromCommandLine();
                    VISDK.Disconnect();
                    if (logger.IsDebugEnabled)
                        logger.Debug(method.Name + " Close program");
                    Close();
                } 
                else if (CommandToExecute.ToUpper().StartsWith("EXPORT") &&
                    CommandToExecute.ToUpper().EndsWith("2XLS"))
                {
                    isBatch = true;
                    ExportAllorOne2XLSStartedFromCommandLine();
                    VISDK.Disconnect();
                    if (logger.IsDebugEnabled)
                        logger.Debug(method.Name + " Close program");
                    Close();
                }
                else if (CommandToExecute.ToUpper().StartsWith("EXPORT") &&
                    CommandToExecute.ToUpper().EndsWith("2XLSX"))
                {
                    isBatch = true;
                    ExportAllorOne2XLSStartedFromCommandLine();
                    VISDK.Disconnect();
                    if (logger.IsDebugEnabled)
                        logger.Debug(method.Name + " Close program");
                    Close();
                }
            }

            if (logger.IsDebugEnabled)
                logger.Debug(method.Name + " Exit");
        }

        /// <summary>
        /// Case-insensitive exact match against every argument, including the program path and
        /// option values, so a value spelled like an option also counts as present. Returns on the
        /// first hit.
        /// </summary>
        private static bool GetOption(string[] CommandLineArgs, string Option)
        {
            MethodBase method = MethodInfo.GetCurrentMethod();
            if (logger.IsDebugEnabled)
                logger.Debug(method.Name + " Started");
            for (var i = 0; i < CommandLineArgs.Length; i++)
                if (CommandLineArgs[i].ToUpper() == Option.ToUpper())
                {
                    if (logger.IsDebugEnabled)
                        logger.Debug(method.Name + " Exit");
                    return true;
                }

            if (logger.IsDebugEnabled)
                logger.Debug(method.Name + " Exit");
            return false;
        }

        /// <summary>
        /// Returns the argument right after the first argument equal to Option, ignoring case. For
        /// example, with {"MivaTo.exe", "-s", "vc01"} and Option "-S", it returns "vc01". When the
        /// match is the last argument, reading i + 1 throws; the exception is logged, the loop goes
        /// on, and null is returned if nothing else matches.
        /// </summary>
        private static string GetOptionValue(string[] CommandLineArgs, string Option)
        {
            MethodBase method = MethodInfo.GetCurrentMethod();
            if (logger.IsDebugEnabled)
                logger.Debug(method.Name + " Started");
            for (var i = 0; i < CommandLineArgs.Length; i++)
                if (CommandLineArgs[i].ToUpper() == Option.ToUpper())
                    try
                    {
                        // The password option's value is masked in the debug log; every other
                        // option's value is logged as given.
                        if (Option.ToUpper() == "-P")
                        {
                            if (logger.IsDebugEnabled)
                                logger.Debug(method.Name + "Commandline option " + Option +
                                             " = ***********");
                        }
                        else
                        {
                            if (logger.IsDebugEnabled)
                                logger.Debug(method.Name + "Commandline option " + Option + " = " +
                                             CommandLineArgs[i + 1]);
                        }
                       
                        if (logger.IsDebugEnabled)
                            logger.Debug(method.Name + " Exit");
                        return CommandLineArgs[i + 1];
                    }
                    catch (Exception ex)
                    {
                        if (logger.IsDebugEnabled)
                            logger.Debug(method.Name + " Handled Exception: " + ex.Message);
                    }

            if (logger.IsDebugEnabled)
                logger.Debug(method.Name + " Exit");
            return null;
        }

        /// <summary>
        /// Disables itself before doing any work, so the timer acts as a one-shot that rebuilds the
        /// vInfo tab once after start-up.
        /// </summary>
        private void DisplayDataGridTimer_Tick(object sender, EventArgs e)
        {
            MethodBase method = MethodInfo.GetCurrentMethod();
            if (logger.IsDebugEnabled)
                logger.Debug(method.Name + " Started");
            DisplayDataGridTimer.Enabled = false;
            TabPagevInfo();
            if (logger.IsDebugEnabled)
                logger.Debug(method.Name + " Exit");
        }

        /// <summary>
        /// Each tick asks the server for its current time, which keeps the session in use. If that
        /// call throws, the program disconnects and closes the form. When auto refresh is on, the
        /// tick also counts toward a refresh.
        /// </summary>
        private void KeepAliveTimer_Tick(object sender, EventArgs e)
        {
            MethodBase method = MethodInfo.GetCurrentMethod();
            if (logger.IsDebugEnabled)
                logger.Debug(method.Name + " Started");
            try
            {
                // A reference built by type and value to the root ServiceInstance object, which is
                // all CurrentTime needs.
                var _this = new Vim25Api.ManagedObjectReference();
                _this.type = "ServiceInstance";
                _this.Value = "ServiceInstance";
                VISDK._service.CurrentTime(_this);
            }
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                    logger.Debug(method.Name + " Handled Exception: " + ex.Message);
                VISDK.Disconnect();
                Close();
            }

            // AutoRefreshInterval is counted in timer ticks, not time units. With an interval of
            // 5, the fifth tick resets the counter to 0 and refreshes.
            if (PreferencesClass.AutoRefresh)
            {
                KeepAliveCounter++;
                if (KeepAliveCounter >= PreferencesClass.AutoRefreshInterval)
                {
                    // The counter is reset before the busy and batch checks, so a skipped refresh
                    // waits a full interval before the next attempt.
                    KeepAliveCounter = 0;
                    if (logger.IsDebugEnabled)
                        logger.Debug(method.Name + " Automatic refresh needed. ");
                    // A wait cursor marks work already in progress, so the refresh is skipped to
                    // avoid re-entering QuerySDKInventory.
                    if (Cursor == Cursors.WaitCursor)
                    {
                        if (logger.IsDebugEnabled)
                            logger.Debug(method.Name + " Already busy! Don't refresh now. ");
                        return;
                    }

                    // A non-null command means a batch run or a menu export is in progress; the
                    // menu handlers set it for the duration of their export so no refresh starts
                    // in the middle.
                    if (CommandToExecute != null)
                    {
                        if (logger.IsDebugEnabled)
                            logger.Debug(method.Name + " Started from batch! No auto refresh. ");
                        return;
                    }

                    Cursor = Cursors.WaitCursor;
                    PleaseWait = new FWait();
                    PleaseWait.Show();
                    Application.DoEvents();
                    QuerySDKInventory();
                    StatusLastRefresh.Text = "Last refresh: " +
                                             DateTime.Now.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss");
                    PleaseWait.Text = "MivaTo: Processing data. Please wait.....";
                    PleaseWait.Refresh();
                    PleaseWait.Close();
                    // Redraws only the tab the user is looking at, with the freshly queried data.
                    ShowSelectedTab();
                }
            }

            if (logger.IsDebugEnabled)
                logger.Debug(method.Name + " Exit");
        }

        /// <summary>
        /// Exports the grid on the selected tab to the file the user picks. The tab's control name
        /// picks the grid, and at most one comparison can match. A tab not listed here exports
        /// nothing. CommandToExecute is set for the duration and cleared on both cancel and
        /// completion.
        /// </summary>
        private void ExportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MethodBase method = MethodInfo.GetCurrentMethod();
            if (logger.IsDebugEnabled)
                logger.Debug(method.Name + " Started");

            // Also holds off the keep-alive auto refresh while the dialog and export run.
            CommandToExecute = "Export2csv";

            var saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Excel worksheet (*.xlsx)|*.xlsx|Comma Separated Value (*.csv)|*.csv";

            // Default name is built from the tab's control name, for example "MivaTo_tabvInfo".
            // The extension comes from the chosen filter.
            saveFileDialog1.FileName = "MivaTo_" + TabPages.SelectedTab.Name;
            saveFileDialog1.ValidateNames = true;
            // Cancel must clear the command, or auto refresh would stay blocked afterwards.
            if (saveFileDialog1.ShowDialog() == DialogResult.Cancel)
            {
                CommandToExecute = null;
                return;
            }
            if (TabPages.SelectedTab.Name == "tabvInfo")
                ExportDataGrid(ref dataGridvInfo, saveFileDialog1.FileName);
            if (TabPages.SelectedTab.Name == "tabvCPU")
                ExportDataGrid(ref dataGridvCPU, saveFileDialog1.FileName);
            if (TabPages.SelectedTab.Name == "tabvMemory")
                ExportDataGrid(ref dataGridvMemory, saveFileDialog1.FileName);
            if (TabPages.SelectedTab.Name == "tabvDisk")
                ExportDataGrid(ref dataGridvDisk, saveFileDialog1.FileName);
            if (TabPages.SelectedTab.Name == "tabvPartition")
                ExportDataGrid(ref dataGridvPartition, saveFileDialog1.FileName);
            if (TabPages.SelectedTab.Name == "tabvNetwork")
                ExportDataGrid(ref dataGridvNetwork, saveFileDialog1.FileName);
            if (TabPages.SelectedTab.Name == "tabvCD")
                ExportDataGrid(ref dataGridvCD, saveFileDialog1.FileName);
            if (TabPages.SelectedTab.Name == "tabvUSB")
                ExportDataGrid(ref dataGridvUSB, saveFileDialog1.FileName);
            if (TabPages.SelectedTab.Name == "tabvSnapshot")
                ExportDataGrid(ref dataGridvSnapshot, saveFileDialog1.FileName);
            if (TabPages.SelectedTab.Name == "tabvTools")
                ExportDataGrid(ref dataGridvTools, saveFileDialog1.FileName);
            if (TabPages.SelectedTab.Name == "tabvSource")
                ExportDataGrid(ref dataGridvSource, saveFileDialog1.FileName);
            if (TabPages.SelectedTab.Name == "tabvRP")
                ExportDataGrid(ref dataGridvRP, saveFileDialog1.FileName);
            if (TabPages.SelectedTab.Name == "tabvCluster")
                ExportDataGrid(ref dataGridvCluster, saveFileDialog1.FileName);
            if (TabPages.SelectedTab.Name == "tabvHost")
                ExportDataGrid(ref dataGridvHost, saveFileDialog1.FileName);
            if (TabPages.SelectedTab.Name == "tabvHBA")
                ExportDataGrid(ref dataGridvHBA, saveFileDialog1.FileName);
            if (TabPages.SelectedTab.Name == "tabvNIC")
                ExportDataGrid(ref dataGridvNIC, saveFileDialog1.FileName);
            if (TabPages.SelectedTab.Name == "tabvSwitch")
                ExportDataGrid(ref dataGridvSwitch, saveFileDialog1.FileName);
            if (TabPages.SelectedTab.Name == "tabdvSwitch")
                ExportDataGrid(ref dataGriddvSwitch, saveFileDialog1.FileName);
            if (TabPages.SelectedTab.Name == "tabvPort")
                ExportDataGrid(ref dataGridvPort, saveFileDialog1.FileName);
            if (TabPages.SelectedTab.Name == "tabdvPort")
                ExportDataGrid(ref dataGriddvPort, saveFileDialog1.FileName);
            if (TabPages.SelectedTab.Name == "tabvSC_VMK")
                ExportDataGrid(ref dataGridvSC_VMK, saveFileDialog1.FileName);
            if (TabPages.SelectedTab.Name == "tabvDatastore")
                ExportDataGrid(ref dataGridvDatastore, saveFileDialog1.FileName);
            if (TabPages.SelectedTab.Name == "tabvLicense")
                ExportDataGrid(ref dataGridvLicense, saveFileDialog1.FileName);
            if (TabPages.SelectedTab.Name == "tabvMultiPath")
                ExportDataGrid(ref dataGridvMultiPath, saveFileDialog1.FileName);
            if (TabPages.SelectedTab.Name == "tabvFileInfo")
                ExportDataGrid(ref dataGridvFileInfo, saveFileDialog1.FileName);
            if (TabPages.SelectedTab.Name == "tabvHealth")
                ExportDataGrid(ref dataGridvHealth, saveFileDialog1.FileName);

            CommandToExecute = null;
            if (logger.IsDebugEnabled)
                logger.Debug(method.Name + " Exit");
        }

        /// <summary>
        /// Exports every grid into a new timestamped subfolder of the folder the user picks. The
        /// folder dialog starts in the user's Personal folder.
        /// </summary>
        private void ExportAllMenuItem_Click(object sender, EventArgs e)
        {
            MethodBase method = MethodInfo.GetCurrentMethod();
            if (logger.IsDebugEnabled)
                logger.Debug(method.Name + " Started");
            CommandToExecute = "ExportAll2csv";
            var folderBrowserDialog1 = new FolderBrowserDialog();
            folderBrowserDialog1.ShowNewFolderButton = true;
            folderBrowserDialog1.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (folderBrowserDialog1.ShowDialog() == DialogResult.Cancel)
            {
                CommandToExecute = null;
                if (logger.IsDebugEnabled)
                    logger.Debug(method.Name + " Exit");
                return;
            }

            try
            {
                // The mouse pointer is hidden during the export and shown again in finally, even
                // when the export throws.
                Cursor.Hide();
                // Folder name pattern is "MivaTo_export_all_" plus local time formatted
                // "yyyy-MM-dd_HH.mm.ss", so repeated exports in different seconds do not collide.
                var path = folderBrowserDialog1.SelectedPath +
                           "\\MivaTo_export_all_" +
                           DateTime.Now.ToLocalTime().ToString("yyyy-MM-dd_HH.mm.ss");
                Directory.CreateDirectory(path);
                // A null file name asks ExportAllorOne2csv for the all-grids export into the
                // folder, the same form the command-line path uses for ExportAll2csv.
                ExportAllorOne2csv(path, null);
            }
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                    logger.Debug(method.Name + " Handled Exception: " + ex.Message);
                // Unlike the command-line path, the interactive export reports failures to the
                // user in a message box.
                MessageBox.Show("Export All Datagrids error: " + ex.Message);
            }
            finally
            {
                Cursor.Show();
            }

            CommandToExecute = null;
            if (logger.IsDebugEnabled)
                logger.Debug(method.Name + " Exit");
        }

        /// <summary>
        /// Builds the target folder and file name for a CSV batch export from the "-d" and "-f"
        /// options, then hands them to ExportAllorOne2csv. Errors are only written to the debug
        /// log, since no user is present to answer a message box.
        /// </summary>
        private void ExportAllorOne2CSVStartedFromCommandLine()
        {
            MethodBase method = MethodInfo.GetCurrentMethod();
            if (logger.IsDebugEnabled)
                logger.Debug(method.Name + " Started");

            string ExportFilePath = null;
            // An "-f" file name has no meaning when every grid is exported, so it is dropped for
            // ExportAll2csv.
            if (CommandToExecute.ToUpper() == "EXPORTALL2CSV") ExportFile = null;
            // The suffix test is case-sensitive: "report" becomes "report.csv", while "report.CSV"
            // becomes "report.CSV.csv".
            if (ExportFile != null)
                if (!ExportFile.EndsWith(".csv"))
                    ExportFile += ".csv";

            if (logger.IsDebugEnabled)
                logger.Debug(method.Name + " Export file: " + ExportFile);

            // Starting value used only when "-d" is absent; a timestamped subfolder is then
            // created under it.
            var exportPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            try
            {
                if (logger.IsDebugEnabled)
                    logger.Debug(method.Name + " Export All to csv started from commandline");

                if (ExportDir == null)
                {
                    exportPath = exportPath +
                                 "\\MivaTo_export_all_" +
                                 DateTime.Now.ToLocalTime().ToString("yyyy-MM-dd_HH.mm.ss");
                    Directory.CreateDirectory(exportPath);
                }
                else
                {
                    // A missing "-d" folder is not created. The method logs and returns without
                    // exporting, and the caller still disconnects and closes.
                    if (!Directory.Exists(ExportDir))
                    {
                        if (logger.IsDebugEnabled)
                            logger.Debug(method.Name +
                                         " ERROR! Export directory not found! " + ExportDir);
                        return;
                    }
                    exportPath = ExportDir;
                }

                // The leading backslash makes this value ready to append to exportPath, as the log
                // line below does. With "-c Export2csv -f report", the file part is "\report.csv";
                // without "-f", it is "\MivaTo_Export2csv_" plus the timestamp and ".csv".
                if (ExportFile == null)
                    ExportFilePath =
                        "\\MivaTo_" + CommandToExecute + "_" +
                        DateTime.Now.ToLocalTime().ToString("yyyy-MM-dd_HH.mm.ss") + ".csv";
                else
                    ExportFilePath = "\\" + ExportFile;

                // ExportAll2csv always passes a null file part, matching the form the menu's
                // Export All uses.
                if (CommandToExecute.ToUpper() == "EXPORTALL2CSV") 
                    ExportFilePath = null;

                if (CommandToExecute.ToUpper() == "EXPORTALL2CSV")
                {
                    if (logger.IsDebugEnabled)
                        logger.Debug(
                            method.Name + " Export all files " + ExportFilePath);
                }
                else
                {
                    if (logger.IsDebugEnabled)
                        logger.Debug(
                            method.Name + " Export all files to " + exportPath + ExportFilePath);
                }

                ExportAllorOne2csv(exportPath, ExportFilePath);
            }
            catch (Exception ex)
            {
                if (logger.IsDebugEnabled)
                    logger.Debug(method.Name + " Handled Exception: " + ex.Message);
            }
            finally
            {
                if (logger.IsDebugEnabled)
                    logger.Debug(method.Name + "Export All to csv terminated!");
            }

            if (logger.IsDebugEnabled)
                logger.Debug(method.Name + " Exit");
        }
    }
}
