/*
 * Exports the main form's data grids to CSV files and to Excel workbooks built with ClosedXML.
 * ExportAllorOne2csv reads the shared CommandToExecute string, and for each tab the command names
 * (or every tab, for the export-all command) runs that tab's method, selects the tab and writes
 * its grid through ExportDataGrid2csv. ExportDataGrid2csv joins cells with the current culture's
 * list separator and quotes cells that contain it. The two xlsx entry points, one from a menu with
 * a save dialog and one from the command line using ExportDir and ExportFile, each create a
 * workbook, pass it to ExportAllorOne2xls and save it. Failures are logged at debug level, and a
 * message box appears only when isBatch is false.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Reflection;
using ClosedXML.Excel;
using log4net;

namespace MivaTo
{
    public partial class FMain : Form
    {
		/// <summary>
		/// Writes the grid of each tab matched by CommandToExecute to a CSV file under DirName.
		/// CommandToExecute must be non-null on entry, because ToUpper is called on it before any
		/// check. The match ignores case, so "ExportVCPU2csv" and "EXPORTVCPU2CSV" pick the same
		/// block. The blocks are separate ifs, not else-ifs, so the export-all command runs every
		/// block in turn from the vInfo tab down to vHealth. A single-tab command runs just one
		/// block. Each block runs the tab's own method, then selects the tab, then exports its
		/// grid.
		/// </summary>
		private void ExportAllorOne2csv(string DirName, string FileName)
		{
            MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
			if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Started"); }

            // Each tab block keeps the same order. First it calls the TabPage method. Then it
            // selects the tab, because the default file name below is read from
            // TabPages.SelectedTab.Name. Only after that does it export.
            if (CommandToExecute.ToUpper() == "EXPORTALL2CSV" || CommandToExecute.ToUpper() == "EXPORTVINFO2CSV")
            {
                // Runs the vInfo tab's method before its grid is read, so the export sees whatever
                // that method leaves in dataGridvInfo.
                TabPagevInfo();
                TabPages.SelectTab("tabvInfo");
                // When a file name is given, it is appended straight onto the directory string
                // with no separator added, so the caller's FileName has to start with its own
                // backslash. When it is null, the name is built from the selected tab's Name, for
                // example DirName + "\\MivaTo_tabvInfo.csv".
                if (FileName != null)
                {
                    // The caller's FileName is used unchanged for whichever tab is being exported.
                    ExportDataGrid2csv(ref dataGridvInfo, DirName + FileName);
                }
                else
                {
                    // SelectedTab is the tab selected on the line above, so the default name
                    // follows the tab that is actually being exported.
                    ExportDataGrid2csv(ref dataGridvInfo, DirName + "\\MivaTo_" + TabPages.SelectedTab.Name + ".csv");
                }
                // The log line reads the same SelectedTab name, so the log shows which tab each
                // CSV came from.
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Datagrid to csv: " + TabPages.SelectedTab.Name); }
            }
            if (CommandToExecute.ToUpper() == "EXPORTALL2CSV" || CommandToExecute.ToUpper() == "EXPORTVCPU2CSV")
            {
                TabPagevCPU();
                TabPages.SelectTab("tabvCPU");
                if (FileName != null)
                {
                    ExportDataGrid2csv(ref dataGridvCPU, DirName + FileName);
                }
                else
                {
                    ExportDataGrid2csv(ref dataGridvCPU, DirName + "\\MivaTo_" + TabPages.SelectedTab.Name + ".csv");
                }
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Datagrid to csv: " + TabPages.SelectedTab.Name); }
            }
            if (CommandToExecute.ToUpper() == "EXPORTALL2CSV" || CommandToExecute.ToUpper() == "EXPORTVMEMORY2CSV")
            {
                TabPagevMemory();
                TabPages.SelectTab("tabvMemory");
                if (FileName != null)
                {
                    ExportDataGrid2csv(ref dataGridvMemory, DirName + FileName);
                }
                else
                {
                    ExportDataGrid2csv(ref dataGridvMemory, DirName + "\\MivaTo_" + TabPages.SelectedTab.Name + ".csv");
                }
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Datagrid to csv: " + TabPages.SelectedTab.Name); }
            }
            if (CommandToExecute.ToUpper() == "EXPORTALL2CSV" || CommandToExecute.ToUpper() == "EXPORTVDISK2CSV")
            {
                TabPagevDisk();
                TabPages.SelectTab("tabvDisk");
                if (FileName != null)
                {
                    ExportDataGrid2csv(ref dataGridvDisk, DirName + FileName);
                }
                else
                {
                    ExportDataGrid2csv(ref dataGridvDisk, DirName + "\\MivaTo_" + TabPages.SelectedTab.Name + ".csv");
                }
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Datagrid to csv: " + TabPages.SelectedTab.Name); }
            }
            if (CommandToExecute.ToUpper() == "EXPORTALL2CSV" || CommandToExecute.ToUpper() == "EXPORTVPARTITION2CSV")
            {
                TabPagevPartition();
                TabPages.SelectTab("tabvPartition");
                if (FileName != null)
                {
                    ExportDataGrid2csv(ref dataGridvPartition, DirName + FileName);
                }
                else
                {
                    ExportDataGrid2csv(ref dataGridvPartition, DirName + "\\MivaTo_" + TabPages.SelectedTab.Name + ".csv");
                }
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Datagrid to csv: " + TabPages.SelectedTab.Name); }
            }
            if (CommandToExecute.ToUpper() == "EXPORTALL2CSV" || CommandToExecute.ToUpper() == "EXPORTVNETWORK2CSV")
            {
                TabPagevNetwork();
                TabPages.SelectTab("tabvNetwork");
                if (FileName != null)
                {
                    ExportDataGrid2csv(ref dataGridvNetwork, DirName + FileName);
                }
                else
                {
                    ExportDataGrid2csv(ref dataGridvNetwork, DirName + "\\MivaTo_" + TabPages.SelectedTab.Name + ".csv");
                }
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Datagrid to csv: " + TabPages.SelectedTab.Name); }
            }
            if (CommandToExecute.ToUpper() == "EXPORTALL2CSV" || CommandToExecute.ToUpper() == "EXPORTVCD2CSV")
            {
                TabPagevCD();
                TabPages.SelectTab("tabvCD");
                if (FileName != null)
                {
                    ExportDataGrid2csv(ref dataGridvCD, DirName + FileName);
                }
                else
                {
                    ExportDataGrid2csv(ref dataGridvCD, DirName + "\\MivaTo_" + TabPages.SelectedTab.Name + ".csv");
                }
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Datagrid to csv: " + TabPages.SelectedTab.Name); }
            }
            if (CommandToExecute.ToUpper() == "EXPORTALL2CSV" || CommandToExecute.ToUpper() == "EXPORTVUSB2CSV")
            {
                TabPagevUSB();
                TabPages.SelectTab("tabvUSB");
                if (FileName != null)
                {
                    ExportDataGrid2csv(ref dataGridvUSB, DirName + FileName);
                }
                else
                {
                    ExportDataGrid2csv(ref dataGridvUSB, DirName + "\\MivaTo_" + TabPages.SelectedTab.Name + ".csv");
                }
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Datagrid to csv: " + TabPages.SelectedTab.Name); }
            }
            if (CommandToExecute.ToUpper() == "EXPORTALL2CSV" || CommandToExecute.ToUpper() == "EXPORTVSNAPSHOT2CSV")
            {
                TabPagevSnapshot();
                TabPages.SelectTab("tabvSnapshot");
                if (FileName != null)
                {
                    ExportDataGrid2csv(ref dataGridvSnapshot, DirName + FileName);
                }
                else
                {
                    ExportDataGrid2csv(ref dataGridvSnapshot, DirName + "\\MivaTo_" + TabPages.SelectedTab.Name + ".csv");
                }
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Datagrid to csv: " + TabPages.SelectedTab.Name); }
            }
            if (CommandToExecute.ToUpper() == "EXPORTALL2CSV" || CommandToExecute.ToUpper() == "EXPORTVTOOLS2CSV")
            {
                TabPagevTools();
                TabPages.SelectTab("tabvTools");
                if (FileName != null)
                {
                    ExportDataGrid2csv(ref dataGridvTools, DirName + FileName);
                }
                else
                {
                    ExportDataGrid2csv(ref dataGridvTools, DirName + "\\MivaTo_" + TabPages.SelectedTab.Name + ".csv");
                }
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Datagrid to csv: " + TabPages.SelectedTab.Name); }
            }
            if (CommandToExecute.ToUpper() == "EXPORTALL2CSV" || CommandToExecute.ToUpper() == "EXPORTVSOURCE2CSV")
            {
                TabPagevSource();
                TabPages.SelectTab("tabvSource");
                if (FileName != null)
                {
                    ExportDataGrid2csv(ref dataGridvSource, DirName + FileName);
                }
                else
                {
                    ExportDataGrid2csv(ref dataGridvSource, DirName + "\\MivaTo_" + TabPages.SelectedTab.Name + ".csv");
                }
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Datagrid to csv: " + TabPages.SelectedTab.Name); }
            }
            if (CommandToExecute.ToUpper() == "EXPORTALL2CSV" || CommandToExecute.ToUpper() == "EXPORTVCLUSTER2CSV")
            {
                TabPagevCluster();
                TabPages.SelectTab("tabvCluster");
                if (FileName != null)
                {
                    ExportDataGrid2csv(ref dataGridvCluster, DirName + FileName);
                }
                else
                {
                    ExportDataGrid2csv(ref dataGridvCluster, DirName + "\\MivaTo_" + TabPages.SelectedTab.Name + ".csv");
                }
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Datagrid to csv: " + TabPages.SelectedTab.Name); }
            }
            if (CommandToExecute.ToUpper() == "EXPORTALL2CSV" || CommandToExecute.ToUpper() == "EXPORTVRP2CSV")
            {
                TabPagevRP();
                TabPages.SelectTab("tabvRP");
                if (FileName != null)
                {
                    ExportDataGrid2csv(ref dataGridvRP, DirName + FileName);
                }
                else
                {
                    ExportDataGrid2csv(ref dataGridvRP, DirName + "\\MivaTo_" + TabPages.SelectedTab.Name + ".csv");
                }
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Datagrid to csv: " + TabPages.SelectedTab.Name); }
            }
            if (CommandToExecute.ToUpper() == "EXPORTALL2CSV" || CommandToExecute.ToUpper() == "EXPORTVHOST2CSV")
            {
                TabPagevHost();
                TabPages.SelectTab("tabvHost");
                if (FileName != null)
                {
                    ExportDataGrid2csv(ref dataGridvHost, DirName + FileName);
                }
                else
                {
                    ExportDataGrid2csv(ref dataGridvHost, DirName + "\\MivaTo_" + TabPages.SelectedTab.Name + ".csv");
                }
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Datagrid to csv: " + TabPages.SelectedTab.Name); }
            }
            if (CommandToExecute.ToUpper() == "EXPORTALL2CSV" || CommandToExecute.ToUpper() == "EXPORTVHBA2CSV")
            {
                TabPagevHBA();
                TabPages.SelectTab("tabvHBA");
                if (FileName != null)
                {
                    ExportDataGrid2csv(ref dataGridvHBA, DirName + FileName);
                }
                else
                {
                    ExportDataGrid2csv(ref dataGridvHBA, DirName + "\\MivaTo_" + TabPages.SelectedTab.Name + ".csv");
                }
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Datagrid to csv: " + TabPages.SelectedTab.Name); }
            }
            if (CommandToExecute.ToUpper() == "EXPORTALL2CSV" || CommandToExecute.ToUpper() == "EXPORTVNIC2CSV")
            {
                TabPagevNIC();
                TabPages.SelectTab("tabvNIC");
                if (FileName != null)
                {
                    ExportDataGrid2csv(ref dataGridvNIC, DirName + FileName);
                }
                else
                {
                    ExportDataGrid2csv(ref dataGridvNIC, DirName + "\\MivaTo_" + TabPages.SelectedTab.Name + ".csv");
                }
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Datagrid to csv: " + TabPages.SelectedTab.Name); }
            }
            if (CommandToExecute.ToUpper() == "EXPORTALL2CSV" || CommandToExecute.ToUpper() == "EXPORTVSWITCH2CSV")
            {
                TabPagevSwitch();
                TabPages.SelectTab("tabvSwitch");
                if (FileName != null)
                {
                    ExportDataGrid2csv(ref dataGridvSwitch, DirName + FileName);
                }
                else
                {
                    ExportDataGrid2csv(ref dataGridvSwitch, DirName + "\\MivaTo_" + TabPages.SelectedTab.Name + ".csv");
                }
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Datagrid to csv: " + TabPages.SelectedTab.Name); }
            }
            if (CommandToExecute.ToUpper() == "EXPORTALL2CSV" || CommandToExecute.ToUpper() == "EXPORTVPORT2CSV")
            {
                TabPagevPort();
                TabPages.SelectTab("tabvPort");
                if (FileName != null)
                {
                    ExportDataGrid2csv(ref dataGridvPort, DirName + FileName);
                }
                else
                {
                    ExportDataGrid2csv(ref dataGridvPort, DirName + "\\MivaTo_" + TabPages.SelectedTab.Name + ".csv");
                }
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Datagrid to csv: " + TabPages.SelectedTab.Name); }
            }
            if (CommandToExecute.ToUpper() == "EXPORTALL2CSV" || CommandToExecute.ToUpper() == "EXPORTDVSWITCH2CSV")
            {
                TabPagedvSwitch();
                TabPages.SelectTab("tabdvSwitch");
                if (FileName != null)
                {
                    ExportDataGrid2csv(ref dataGriddvSwitch, DirName + FileName);
                }
                else
                {
                    ExportDataGrid2csv(ref dataGriddvSwitch, DirName + "\\MivaTo_" + TabPages.SelectedTab.Name + ".csv");
                }
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Datagrid to csv: " + TabPages.SelectedTab.Name); }
            }
            if (CommandToExecute.ToUpper() == "EXPORTALL2CSV" || CommandToExecute.ToUpper() == "EXPORTDVPORT2CSV")
            {
                TabPagedvPort();
                TabPages.SelectTab("tabdvPort");
                if (FileName != null)
                {
                    ExportDataGrid2csv(ref dataGriddvPort, DirName + FileName);
                }
                else
                {
                    ExportDataGrid2csv(ref dataGriddvPort, DirName + "\\MivaTo_" + TabPages.SelectedTab.Name + ".csv");
                }
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Datagrid to csv: " + TabPages.SelectedTab.Name); }
            }
            // The command text includes a plus sign, "EXPORTVSC+VMK2CSV", even though the tab and
            // grid names use an underscore.
            if (CommandToExecute.ToUpper() == "EXPORTALL2CSV" || CommandToExecute.ToUpper() == "EXPORTVSC+VMK2CSV")
            {
                TabPagevSC_VMK();
                TabPages.SelectTab("tabvSC_VMK");
                if (FileName != null)
                {
                    ExportDataGrid2csv(ref dataGridvSC_VMK, DirName + FileName);
                }
                else
                {
                    ExportDataGrid2csv(ref dataGridvSC_VMK, DirName + "\\MivaTo_" + TabPages.SelectedTab.Name + ".csv");
                }
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Datagrid to csv: " + TabPages.SelectedTab.Name); }
            }
            if (CommandToExecute.ToUpper() == "EXPORTALL2CSV" || CommandToExecute.ToUpper() == "EXPORTVDATASTORE2CSV")
            {
                TabPagevDatastore();
                TabPages.SelectTab("tabvDatastore");
                if (FileName != null)
                {
                    ExportDataGrid2csv(ref dataGridvDatastore, DirName + FileName);
                }
                else
                {
                    ExportDataGrid2csv(ref dataGridvDatastore, DirName + "\\MivaTo_" + TabPages.SelectedTab.Name + ".csv");
                }
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Datagrid to csv: " + TabPages.SelectedTab.Name); }
            }
            if (CommandToExecute.ToUpper() == "EXPORTALL2CSV" || CommandToExecute.ToUpper() == "EXPORTVMULTIPATH2CSV")
            {
                TabPagevMultiPath();
                TabPages.SelectTab("tabvMultiPath");
                if (FileName != null)
                {
                    ExportDataGrid2csv(ref dataGridvMultiPath, DirName + FileName);
                }
                else
                {
                    ExportDataGrid2csv(ref dataGridvMultiPath, DirName + "\\MivaTo_" + TabPages.SelectedTab.Name + ".csv");
                }
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Datagrid to csv: " + TabPages.SelectedTab.Name); }
            }
            if (CommandToExecute.ToUpper() == "EXPORTALL2CSV" || CommandToExecute.ToUpper() == "EXPORTVLICENSE2CSV")
            {
                TabPagevLicense();
                TabPages.SelectTab("tabvLicense");
                if (FileName != null)
                {
                    ExportDataGrid2csv(ref dataGridvLicense, DirName + FileName);
                }
                else
                {
                    ExportDataGrid2csv(ref dataGridvLicense, DirName + "\\MivaTo_" + TabPages.SelectedTab.Name + ".csv");
                }
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Datagrid to csv: " + TabPages.SelectedTab.Name); }
            }
            if (CommandToExecute.ToUpper() == "EXPORTALL2CSV" || CommandToExecute.ToUpper() == "EXPORTVFILEINFO2CSV")
            {
                TabPagevFileInfo();
                TabPages.SelectTab("tabvFileInfo");
                if (FileName != null)
                {
                    ExportDataGrid2csv(ref dataGridvFileInfo, DirName + FileName);
                }
                else
                {
                    ExportDataGrid2csv(ref dataGridvFileInfo, DirName + "\\MivaTo_" + TabPages.SelectedTab.Name + ".csv");
                }
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Datagrid to csv: " + TabPages.SelectedTab.Name); }
            }
            if (CommandToExecute.ToUpper() == "EXPORTALL2CSV" || CommandToExecute.ToUpper() == "EXPORTVHEALTH2CSV")
            {
                TabPagevHealth();
                TabPages.SelectTab("tabvHealth");
                if (FileName != null)
                {
                    ExportDataGrid2csv(ref dataGridvHealth, DirName + FileName);
                }
                else
                {
                    ExportDataGrid2csv(ref dataGridvHealth, DirName + "\\MivaTo_" + TabPages.SelectedTab.Name + ".csv");
                }
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Datagrid to csv: " + TabPages.SelectedTab.Name); }
            }

            // Resets the shared command once every matched block has run. A later call must set
            // CommandToExecute again first, or the ToUpper calls above will throw.
            CommandToExecute = null;
			if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Exit"); }
		}

		/// <summary>
		/// Chooses the output format from the file name alone. Names ending in ".csv" go to the CSV
		/// writer, and every other name goes to ExportDataGrid2xls.
		/// </summary>
		private void ExportDataGrid(ref DataGridView datagrid, String FileName)
		{
            MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
			if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Started"); }
			// String.EndsWith with one string argument is case-sensitive. So "report.csv" is
			// written as CSV, while "report.CSV" falls through to the xls writer.
			if (FileName.EndsWith(".csv"))
			{
				ExportDataGrid2csv(ref datagrid, FileName);
			}
			else
			{
				ExportDataGrid2xls(ref datagrid, FileName);
			}
			if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Exit"); }
		}

		/// <summary>
		/// Writes one header line followed by one line per grid row. Fields are joined with the
		/// culture list separator, and the file at FileName is replaced. Any exception from
		/// opening, writing or trimming is caught below. It is logged, and it is shown to the user
		/// only outside batch mode, so callers never see it.
		/// </summary>
		private void ExportDataGrid2csv(ref DataGridView datagrid, String FileName)
		{
            MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
			if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Started"); }
			// The list separator depends on the thread's culture. It is "," under en-US and ";"
			// under many European cultures. The file therefore matches what a spreadsheet program
			// on the same machine expects to open.
			string separator = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
			if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator=" + separator); }

			try
			{
                // Passing false for append makes the writer truncate an existing file instead of
                // adding to it. Encoding.Default is the platform's default text encoding.
                StreamWriter sw = new StreamWriter(FileName, false, Encoding.Default);
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " StreamWriter created for " + FileName); }
				string strLine = "";
				// Write Column titles
                for (int k = 0; k < datagrid.Columns.Count; k++)
                {
                    // DBColumnNames picks the column's internal Name when it is true and the
                    // visible HeaderText when it is false. Header text is written without quoting,
                    // even when it contains the separator.
                    if (DBColumnNames)
                    {
                        strLine = strLine + datagrid.Columns[k].Name + separator;
                    }
                    else
                    {
                        strLine = strLine + datagrid.Columns[k].HeaderText + separator;
                    }
                }
				// Drops the separator added after the last header. With columns "Host" and "CPU"
				// and ";" as separator, "Host;CPU;" becomes "Host;CPU". A grid with no columns
				// leaves the string empty, so Remove(-1, 1) throws and the outer catch ends the
				// export.
				strLine = strLine.Remove(strLine.Length - 1, 1);
				sw.WriteLine(strLine);
				if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Titles created."); }
				// Write Rows
				for (int i = 0; i < datagrid.RowCount; i++)
				{
					strLine = "";
					// colValue is declared once per row and reassigned for each cell.
					string colValue = null;
					for (int j = 0; j < datagrid.Rows[i].Cells.Count; j++)
					{
						try
						{
                            // A null cell value becomes an empty field, not the text "null", so
                            // the column count stays the same on every line.
                            if (datagrid.Rows[i].Cells[j].Value == null)
                            {
                                colValue = "";
                            }
                            else
                            {
                                colValue = datagrid.Rows[i].Cells[j].Value.ToString();
                            }
							// A value containing the separator is wrapped in double quotes so a
							// reader keeps it as one field. For example, "a;b" is written as
							// "\"a;b\"" when the separator is ";". A value that already starts
							// with a quote is left as it is.
							if (colValue != null && colValue.Contains(separator))
							{
								if (!colValue.StartsWith("\""))
								{
									colValue = "\"" + colValue + "\"";
								}
								strLine = strLine + colValue + separator;
								// continue skips the shared append below, so a quoted value is
								// added to the line only once.
								continue;
							}
						}
						catch (System.Exception e)
						{
							// An exception while reading one cell is logged here. The loop then
							// goes on to the append below instead of stopping the whole export.
							if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Handled Exception: " + e.Message); }
						}
						strLine = strLine + colValue + separator;
					}
					// Replaces every line feed in the finished line with a space, so each grid row
					// stays on one line of the file. For example, a cell holding "disk1\ndisk2" is
					// written as "disk1 disk2".
					strLine = strLine.Replace("\n", " ");
					// Removes the trailing separator added after the last cell. This works because
					// the separator is one character, as in the header case above.
					strLine = strLine.Remove(strLine.Length - 1, 1);
					sw.WriteLine(strLine);
				}
				// Closing the writer flushes the buffered lines to disk. Until this runs, the file
				// may be incomplete.
				sw.Close();
				if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Data written."); }
			}
			catch (System.Exception e)
			{
				if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Handled Exception: " + e.Message); }
				// isBatch suppresses the dialog, so an unattended run is not blocked waiting for a
				// click. In that case the error is only logged.
				if (isBatch == false)
				{
					MessageBox.Show(e.Message, "MivaTo Export to CVS", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Exit"); }
		}

        /// <summary>
        /// Menu handler that exports to one .xlsx workbook chosen in a save dialog. It sets the
        /// all-tabs command first, so that ExportAllorOne2xls treats the request as export-all.
        /// </summary>
        private void ExportAll2xlsMenuItem_Click(object sender, EventArgs e)
        {
            MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
			if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Started"); }

            // The command is set before the dialog opens and cleared on cancel and after the export.
            CommandToExecute = "ExportAll2xls";
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // With only this filter, the dialog adds .xlsx to a name typed without an extension.
            saveFileDialog.Filter = "Excel worksheet (*.xlsx)|*.xlsx";
            // The suggested name carries a local timestamp in year-month-day_hour.minute.second
            // form. Dots separate the time parts because colons are not allowed in Windows file
            // names.
            saveFileDialog.FileName = "MivaTo_export_all_" + DateTime.Now.ToLocalTime().ToString("yyyy-MM-dd_HH.mm.ss");
            saveFileDialog.ValidateNames = true;

            // Cancelling clears the command and returns before any workbook is created, so nothing
            // is written.
            if (saveFileDialog.ShowDialog() == DialogResult.Cancel)
            {
                CommandToExecute = null;
                return;
            }

            try
            {
                // The cursor is hidden while the workbook is filled and saved. The finally block
                // shows it again even when an exception is thrown.
                Cursor.Hide();
                XLWorkbook wb = new XLWorkbook();
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Workbook created."); }
                // The workbook is passed by ref to ExportAllorOne2xls before saving, and SaveAs
                // then writes whatever sheets it holds.
                ExportAllorOne2xls(ref wb);

                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Worksheets created."); }
                // SaveAs writes to the path chosen in the dialog and replaces a file already
                // there.
                wb.SaveAs(saveFileDialog.FileName);
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " XLSX file written: " + saveFileDialog.FileName); }
            }
            catch (System.Exception ex) 
            {
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Handled Exception: " + ex.Message); }
                // As in the CSV writer, an error gets a message box only when not in batch mode.
                if (isBatch == false)
                {
                    MessageBox.Show(ex.Message, "MivaTo Export to XLSX", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally 
            {
                Cursor.Show();
            }
			if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Exit"); }
		}

		/// <summary>
		/// Builds an .xlsx export path from ExportDir and ExportFile, then fills and saves a
		/// workbook without any dialog. Errors and a missing directory are only logged, never
		/// shown, so a command-line run ends without user interaction.
		/// </summary>
		private void ExportAllorOne2XLSStartedFromCommandLine()
		{
            MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
			if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Started"); }
			// SpecialFolder.Personal is the user's Documents folder. It is the target when
			// ExportDir is null.
			string myDocumentsFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Directory name: " + myDocumentsFolder); }
			string ExportXLSFileName = null;
			try
			{
				if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Export to xlsx started from commandline"); }
				if (ExportFile != null)
				{
                    // Appends ".xlsx" when the name does not already end with it, and the check is
                    // case-sensitive. "report" becomes "report.xlsx", and "REPORT.XLSX" becomes
                    // "REPORT.XLSX.xlsx".
                    if (ExportFile.EndsWith(".xlsx") == false) { ExportFile = ExportFile + ".xlsx"; }
					// Handles a name given with the old extension. "report.xls" first becomes
					// "report.xls.xlsx" above, and this step turns it into "report.xlsx".
					ExportFile = ExportFile.Replace(".xls.xlsx", ".xlsx");
				}
				if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Export file: " + ExportFile); }
				//XLS Export
				if (ExportDir == null)
				{
					// With no file name given, a timestamped default is used in the same format as
					// the menu export. Otherwise ExportFile is joined to the folder with a
					// backslash.
					if (ExportFile == null)
						ExportXLSFileName = myDocumentsFolder + "\\MivaTo_export_" + DateTime.Now.ToLocalTime().ToString("yyyy-MM-dd_HH.mm.ss") + ".xlsx";
					else
						ExportXLSFileName = myDocumentsFolder + "\\" + ExportFile;
				}
				else
				{
					// A missing export directory ends the method here, before any workbook is
					// built. Nothing is written, and only the debug log records it.
					if (Directory.Exists(@ExportDir) == false)
					{
						if (logger.IsDebugEnabled) { logger.Debug(m.Name + " ERROR! Export directory not found! " + ExportDir); }
						return;
					}
					if (ExportFile == null)
						ExportXLSFileName = ExportDir + "\\MivaTo_export_" + DateTime.Now.ToLocalTime().ToString("yyyy-MM-dd_HH.mm.ss") + ".xlsx";
					else
						ExportXLSFileName = ExportDir + "\\" + ExportFile;
				}
				if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Export dir: " + ExportDir); }
				if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Export path: " + ExportXLSFileName); }
				// InitializeWorkbook runs on the new workbook before ExportAllorOne2xls adds the
				// exported content to it.
				XLWorkbook wb = new XLWorkbook();
				InitializeWorkbook(ref wb);
                if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Workbook created."); }
				ExportAllorOne2xls(ref wb);

				if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Worksheets created."); }
				// SaveAs replaces any existing file at the path. The worksheet count is logged
				// after the save, so it reflects what was written.
				wb.SaveAs(ExportXLSFileName);
				if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Worksheet count: " + wb.Worksheets.Count.ToString()); }
				if (logger.IsDebugEnabled) { logger.Debug(m.Name + " XLS file written: " + ExportXLSFileName); }
			}
			catch (System.Exception ex)
			{
				// Every exception in the path building, filling or saving is caught and only
				// logged, so a command-line caller gets no exception and no dialog.
				if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Handled Exception: " + ex.Message); }
			}
			if (logger.IsDebugEnabled) { logger.Debug(m.Name + " Exit"); }
		}
    }
}
