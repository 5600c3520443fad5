/*
 * Builds xlsx workbooks from the form's data grids with ClosedXML and handles several menu clicks.
 * ExportAllorOne2xls reads and normalises the CommandToExecute field. For each matching tab it
 * runs the tab's load routine, selects the tab and adds a worksheet. DataGrid2Worksheet then fills
 * that sheet. A metadata sheet is added last, and the field is cleared. ExportDataGrid2xls instead
 * makes a new workbook through InitializeWorkbook, copies one grid and saves the file. The menu
 * handlers reopen the preferences or filter dialogs and then reload the inventory or flag every
 * tab for reload, or they switch tabs; CommandToExecute must be set again before each
 * ExportAllorOne2xls call.
 */
using log4net;
using log4net.Appender;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Security;
using System.ServiceModel.Description;
using System.Data.SqlClient;
namespace MivaTo
{
	public partial class FMain : Form
	{
		#region Exports

		/// <summary>
		/// Fills the caller's workbook but never saves it, so saving is up to the caller. Sheets
		/// are added in the order of the blocks below, and each block runs or not on its own.
		/// </summary>
		private void ExportAllorOne2xls(ref ClosedXML.Excel.XLWorkbook Workbook)
		{
			MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Started");

			// Upper-casing makes the command match regardless of case, so "exportvcpu2xls" becomes
			// "EXPORTVCPU2XLS". Because the field is set to null at the end, calling this again
			// without setting it first fails here.
			CommandToExecute = CommandToExecute.ToUpper();
			// Only a command ending in the old suffix is rewritten: "EXPORTVCPU2XLS" becomes
			// "EXPORTVCPU2XLSX". A command that already ends in "XLSX" does not end with "XLS", so
			// it is left alone rather than turned into "XLSXX".
			if (CommandToExecute.EndsWith("XLS") == true)
			{
				CommandToExecute = CommandToExecute.Replace("XLS", "XLSX");
			}

			// "EXPORTALL2XLSX" passes every test below, so all tabs are exported, while a
			// single-tab command passes just one. A command that matches none of them adds no data
			// sheet, only the metadata sheet.
			if (CommandToExecute == "EXPORTALL2XLSX" || CommandToExecute == "EXPORTVINFO2XLSX")
			{
				// The load routine runs and the tab is selected before the copy, because
				// DataGrid2Worksheet reads whatever rows the grid holds at that moment.
				TabPagevInfo();
				TabPages.SelectTab("tabvInfo");	
				ClosedXML.Excel.IXLWorksheet Worksheet_vInfo = Workbook.Worksheets.Add("vInfo");
				DataGrid2Worksheet(ref dataGridvInfo, ref Worksheet_vInfo);
				if (logger.IsDebugEnabled)
					logger.Debug(m.Name + " Worksheet created, data copied: " + TabPages.SelectedTab.Name);
			}

			if (CommandToExecute == "EXPORTALL2XLSX" || CommandToExecute == "EXPORTVCPU2XLSX")
			{
				TabPagevCPU();
				TabPages.SelectTab("tabvCPU");
				ClosedXML.Excel.IXLWorksheet Worksheet_vCPU = Workbook.Worksheets.Add("vCPU");
				DataGrid2Worksheet(ref dataGridvCPU, ref Worksheet_vCPU);
				if (logger.IsDebugEnabled)
					logger.Debug(m.Name + " Worksheet created, data copied: " + TabPages.SelectedTab.Name);
			}

			if (CommandToExecute == "EXPORTALL2XLSX" || CommandToExecute == "EXPORTVMEMORY2XLSX")
			{
				TabPagevMemory();
				TabPages.SelectTab("tabvMemory");
				ClosedXML.Excel.IXLWorksheet Worksheet_vMemory = Workbook.Worksheets.Add("vMemory");
				DataGrid2Worksheet(ref dataGridvMemory, ref Worksheet_vMemory);
				if (logger.IsDebugEnabled)
					logger.Debug(m.Name + " Worksheet created, data copied: " + TabPages.SelectedTab.Name);
			}

			if (CommandToExecute == "EXPORTALL2XLSX" || CommandToExecute == "EXPORTVDISK2XLSX")
			{
				TabPagevDisk();
				TabPages.SelectTab("tabvDisk");
				ClosedXML.Excel.IXLWorksheet Worksheet_vDisk = Workbook.Worksheets.Add("vDisk");
				DataGrid2Worksheet(ref dataGridvDisk, ref Worksheet_vDisk);
				if (logger.IsDebugEnabled)
					logger.Debug(m.Name + " Worksheet created, data copied: " + TabPages.SelectedTab.Name);
			}

			if (CommandToExecute == "EXPORTALL2XLSX" || CommandToExecute == "EXPORTVPARTITION2XLSX")
			{
				TabPagevPartition();
				TabPages.SelectTab("tabvPartition");				
				ClosedXML.Excel.IXLWorksheet Worksheet_vPartition = Workbook.Worksheets.Add("vPartition");
				DataGrid2Worksheet(ref dataGridvPartition, ref Worksheet_vPartition);
				if (logger.IsDebugEnabled)
					logger.Debug(m.Name + " Worksheet created, data copied: " + TabPages.SelectedTab.Name);
			}

			if (CommandToExecute == "EXPORTALL2XLSX" || CommandToExecute == "EXPORTVNETWORK2XLSX")
			{
				TabPagevNetwork();
				TabPages.SelectTab("tabvNetwork");
				ClosedXML.Excel.IXLWorksheet Worksheet_vNetwork = Workbook.Worksheets.Add("vNetwork");
				DataGrid2Worksheet(ref dataGridvNetwork, ref Worksheet_vNetwork);
				if (logger.IsDebugEnabled)
					logger.Debug(m.Name + " Worksheet created, data copied: " + TabPages.SelectedTab.Name);
			}

			if (CommandToExecute == "EXPORTALL2XLSX" || CommandToExecute == "EXPORTVCD2XLSX")
			{
				TabPagevCD();
				TabPages.SelectTab("tabvCD");
				ClosedXML.Excel.IXLWorksheet Worksheet_vCD = Workbook.Worksheets.Add("vCD");
				DataGrid2Worksheet(ref dataGridvCD, ref Worksheet_vCD);
				if (logger.IsDebugEnabled)
					logger.Debug(m.Name + " Worksheet created, data copied: " + TabPages.SelectedTab.Name);
			}

			if (CommandToExecute == "EXPORTALL2XLSX" || CommandToExecute == "EXPORTVUSB2XLSX")
			{
				TabPagevUSB();
				TabPages.SelectTab("tabvUSB");
				ClosedXML.Excel.IXLWorksheet Worksheet_vUSB = Workbook.Worksheets.Add("vUSB");
				DataGrid2Worksheet(ref dataGridvUSB, ref Worksheet_vUSB);
				if (logger.IsDebugEnabled)
					logger.Debug(m.Name + " Worksheet created, data copied: " + TabPages.SelectedTab.Name);
			}

			if (CommandToExecute == "EXPORTALL2XLSX" || CommandToExecute == "EXPORTVSNAPSHOT2XLSX")
			{
				TabPagevSnapshot();
				TabPages.SelectTab("tabvSnapshot");
				ClosedXML.Excel.IXLWorksheet Worksheet_vSnapshot = Workbook.Worksheets.Add("vSnapshot");
				DataGrid2Worksheet(ref dataGridvSnapshot, ref Worksheet_vSnapshot);
				if (logger.IsDebugEnabled)
					logger.Debug(m.Name + " Worksheet created, data copied: " + TabPages.SelectedTab.Name);
			}

			if (CommandToExecute == "EXPORTALL2XLSX" || CommandToExecute == "EXPORTVTOOLS2XLSX")
			{
				TabPagevTools();
				TabPages.SelectTab("tabvTools");				
				ClosedXML.Excel.IXLWorksheet Worksheet_vTools = Workbook.Worksheets.Add("vTools");
				DataGrid2Worksheet(ref dataGridvTools, ref Worksheet_vTools);
				if (logger.IsDebugEnabled)
					logger.Debug(m.Name + " Worksheet created, data copied: " + TabPages.SelectedTab.Name);
			}

			if (CommandToExecute == "EXPORTALL2XLSX" || CommandToExecute == "EXPORTVSOURCE2XLSX")
			{
				TabPagevSource();
				TabPages.SelectTab("tabvSource");
				ClosedXML.Excel.IXLWorksheet Worksheet_vSource = Workbook.Worksheets.Add("vSource");
				DataGrid2Worksheet(ref dataGridvSource, ref Worksheet_vSource);
				if (logger.IsDebugEnabled)
					logger.Debug(m.Name + " Worksheet created, data copied: " + TabPages.SelectedTab.Name);
			}

			if (CommandToExecute == "EXPORTALL2XLSX" || CommandToExecute == "EXPORTVRP2XLSX")
			{
				TabPagevRP();
				TabPages.SelectTab("tabvRP");
				ClosedXML.Excel.IXLWorksheet Worksheet_vRP = Workbook.Worksheets.Add("vRP");
				DataGrid2Worksheet(ref dataGridvRP, ref Worksheet_vRP);
				if (logger.IsDebugEnabled)
					logger.Debug(m.Name + " Worksheet created, data copied: " + TabPages.SelectedTab.Name);
			}

			if (CommandToExecute == "EXPORTALL2XLSX" || CommandToExecute == "EXPORTVCLUSTER2XLSX")
			{
				TabPagevCluster();
				TabPages.SelectTab("tabvCluster");
				ClosedXML.Excel.IXLWorksheet Worksheet_vCluster = Workbook.Worksheets.Add("vCluster");
				DataGrid2Worksheet(ref dataGridvCluster, ref Worksheet_vCluster);
				if (logger.IsDebugEnabled)
					logger.Debug(m.Name + " Worksheet created, data copied: " + TabPages.SelectedTab.Name);
			}

			if (CommandToExecute == "EXPORTALL2XLSX" || CommandToExecute == "EXPORTVHOST2XLSX")
			{
				TabPagevHost();
				TabPages.SelectTab("tabvHost");				
				ClosedXML.Excel.IXLWorksheet Worksheet_vHost = Workbook.Worksheets.Add("vHost");
				DataGrid2Worksheet(ref dataGridvHost, ref Worksheet_vHost);
				if (logger.IsDebugEnabled)
					logger.Debug(m.Name + " Worksheet created, data copied: " + TabPages.SelectedTab.Name);
			}

			if (CommandToExecute == "EXPORTALL2XLSX" || CommandToExecute == "EXPORTVHBA2XLSX")
			{
				TabPagevHBA();
				TabPages.SelectTab("tabvHBA");
				ClosedXML.Excel.IXLWorksheet Worksheet_vHBA = Workbook.Worksheets.Add("vHBA");
				DataGrid2Worksheet(ref dataGridvHBA, ref Worksheet_vHBA);
				if (logger.IsDebugEnabled)
					logger.Debug(m.Name + " Worksheet created, data copied: " + TabPages.SelectedTab.Name);
			}

			if (CommandToExecute == "EXPORTALL2XLSX" || CommandToExecute == "EXPORTVNIC2XLSX")
			{
				TabPagevNIC();
				TabPages.SelectTab("tabvNIC");
				ClosedXML.Excel.IXLWorksheet Worksheet_vNIC = Workbook.Worksheets.Add("vNIC");
				DataGrid2Worksheet(ref dataGridvNIC, ref Worksheet_vNIC);
				if (logger.IsDebugEnabled)
					logger.Debug(m.Name + " Worksheet created, data copied: " + TabPages.SelectedTab.Name);
			}

			if (CommandToExecute == "EXPORTALL2XLSX" || CommandToExecute == "EXPORTVSWITCH2XLSX")
			{
				TabPagevSwitch();
				TabPages.SelectTab("tabvSwitch");
				ClosedXML.Excel.IXLWorksheet Worksheet_vSwitch = Workbook.Worksheets.Add("vSwitch");
				DataGrid2Worksheet(ref dataGridvSwitch, ref Worksheet_vSwitch);
				if (logger.IsDebugEnabled)
					logger.Debug(m.Name + " Worksheet created, data copied: " + TabPages.SelectedTab.Name);
			}

			if (CommandToExecute == "EXPORTALL2XLSX" || CommandToExecute == "EXPORTVPORT2XLSX")
			{
				TabPagevPort();
				TabPages.SelectTab("tabvPort");
				ClosedXML.Excel.IXLWorksheet Worksheet_vPort = Workbook.Worksheets.Add("vPort");
				DataGrid2Worksheet(ref dataGridvPort, ref Worksheet_vPort);
				if (logger.IsDebugEnabled)
					logger.Debug(m.Name + " Worksheet created, data copied: " + TabPages.SelectedTab.Name);
			}

			if (CommandToExecute == "EXPORTALL2XLSX" || CommandToExecute == "EXPORTDVSWITCH2XLSX")
			{
				TabPagedvSwitch();
				TabPages.SelectTab("tabdvSwitch");
				ClosedXML.Excel.IXLWorksheet Worksheet_dvSwitch = Workbook.Worksheets.Add("dvSwitch");
				DataGrid2Worksheet(ref dataGriddvSwitch, ref Worksheet_dvSwitch);
				if (logger.IsDebugEnabled)
					logger.Debug(m.Name + " Worksheet created, data copied: " + TabPages.SelectedTab.Name);
			}

			if (CommandToExecute == "EXPORTALL2XLSX" || CommandToExecute == "EXPORTDVPORT2XLSX")
			{
				TabPagedvPort();
				TabPages.SelectTab("tabdvPort");
				ClosedXML.Excel.IXLWorksheet Worksheet_dvPort = Workbook.Worksheets.Add("dvPort");
				DataGrid2Worksheet(ref dataGriddvPort, ref Worksheet_dvPort);
				if (logger.IsDebugEnabled)
					logger.Debug(m.Name + " Worksheet created, data copied: " + TabPages.SelectedTab.Name);
			}

			// The command text uses a plus sign ("VSC+VMK"), while the tab, grid and sheet use an
			// underscore ("vSC_VMK"), so callers must send the plus form.
			if (CommandToExecute == "EXPORTALL2XLSX" || CommandToExecute == "EXPORTVSC+VMK2XLSX")
			{
				TabPagevSC_VMK();
				TabPages.SelectTab("tabvSC_VMK");
				ClosedXML.Excel.IXLWorksheet Worksheet_vSC_VMK = Workbook.Worksheets.Add("vSC_VMK");
				DataGrid2Worksheet(ref dataGridvSC_VMK, ref Worksheet_vSC_VMK);
				if (logger.IsDebugEnabled)
					logger.Debug(m.Name + " Worksheet created, data copied: " + TabPages.SelectedTab.Name);
			}

			if (CommandToExecute == "EXPORTALL2XLSX" || CommandToExecute == "EXPORTVDATASTORE2XLSX")
			{
				TabPagevDatastore();
				TabPages.SelectTab("tabvDatastore");			
				ClosedXML.Excel.IXLWorksheet Worksheet_vDatastore = Workbook.Worksheets.Add("vDatastore");
				DataGrid2Worksheet(ref dataGridvDatastore, ref Worksheet_vDatastore);
				if (logger.IsDebugEnabled)
					logger.Debug(m.Name + " Worksheet created, data copied: " + TabPages.SelectedTab.Name);
			}

			if (CommandToExecute == "EXPORTALL2XLSX" || CommandToExecute == "EXPORTVMULTIPATH2XLSX")
			{
				TabPagevMultiPath();
				TabPages.SelectTab("tabvMultiPath");
				ClosedXML.Excel.IXLWorksheet Worksheet_vMultiPath = Workbook.Worksheets.Add("vMultiPath");
				DataGrid2Worksheet(ref dataGridvMultiPath, ref Worksheet_vMultiPath);
				if (logger.IsDebugEnabled)
					logger.Debug(m.Name + " Worksheet created, data copied: " + TabPages.SelectedTab.Name);
			}

			if (CommandToExecute == "EXPORTALL2XLSX" || CommandToExecute == "EXPORTVLICENSE2XLSX")
			{
				TabPagevLicense();
				TabPages.SelectTab("tabvLicense");
				ClosedXML.Excel.IXLWorksheet Worksheet_vLicense = Workbook.Worksheets.Add("vLicense");
				DataGrid2Worksheet(ref dataGridvLicense, ref Worksheet_vLicense);
				if (logger.IsDebugEnabled)
					logger.Debug(m.Name + " Worksheet created, data copied: " + TabPages.SelectedTab.Name);
			}

			if (CommandToExecute == "EXPORTALL2XLSX" || CommandToExecute == "EXPORTVFILEINFO2XLSX")
			{
				TabPagevFileInfo();
				TabPages.SelectTab("tabvFileInfo");
				ClosedXML.Excel.IXLWorksheet Worksheet_vFileInfo = Workbook.Worksheets.Add("vFileInfo");
				DataGrid2Worksheet(ref dataGridvFileInfo, ref Worksheet_vFileInfo);
				if (logger.IsDebugEnabled)
					logger.Debug(m.Name + " Worksheet created, data copied: " + TabPages.SelectedTab.Name);
			}

			if (CommandToExecute == "EXPORTALL2XLSX" || CommandToExecute == "EXPORTVHEALTH2XLSX")
			{
				TabPagevHealth();
				TabPages.SelectTab("tabvHealth");
				ClosedXML.Excel.IXLWorksheet Worksheet_vHealth = Workbook.Worksheets.Add("vHealth");
				DataGrid2Worksheet(ref dataGridvHealth, ref Worksheet_vHealth);
				if (logger.IsDebugEnabled)
					logger.Debug(m.Name + " Worksheet created, data copied: " + TabPages.SelectedTab.Name);
			}

			// Cleared once every block has been checked, so a later export cannot reuse this
			// selection by accident.
			CommandToExecute = null;

			//add metadata
			ClosedXML.Excel.IXLWorksheet Worksheet_metadata = Workbook.Worksheets.Add("vMetaData");
			// The metadata sheet is added whichever command ran: row 1 holds four captions and row
			// 2 holds the matching values.
			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Worksheet created: " + Worksheet_metadata);

			Worksheet_metadata.Cell(1, 1).Value = "MivaTo major version";
			Worksheet_metadata.Cell(1, 2).Value = "MivaTo version";
			Worksheet_metadata.Cell(1, 3).Value = "xlsx creation datetime";
			Worksheet_metadata.Cell(1, 4).Value = "Server";

			string StrTemp = Assembly.GetExecutingAssembly().GetName().Version.Major.ToString() + "." + Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString();
			Worksheet_metadata.Cell(2, 1).Value = StrTemp;
			Worksheet_metadata.Cell(2, 2).Value = Assembly.GetExecutingAssembly().GetName().Version.ToString();
			// Stored as a string formatted with the machine's current culture, so its layout
			// depends on the regional settings of the machine doing the export.
			Worksheet_metadata.Cell(2, 3).Value = System.DateTime.Now.ToString();
			Worksheet_metadata.Cell(2, 4).Value = VISDK.Server;

			// Four columns match the four caption and value cells written above (column indexes 1
			// to 4).
			for (int i = 0; i < 4; i++)
			{
				Worksheet_metadata.Column(i + 1).AdjustToContents();
			}

			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Exit");
		}

		/// <summary>
		/// Exports a single grid to its own file. The sheet name is the grid's name with "dataGrid"
		/// removed, so dataGridvHost becomes "vHost". That naming also lets the vUSB, vCD and
		/// vTools first-column removal in DataGrid2Worksheet apply here. A save error is logged
		/// and, unless running in batch mode, shown in a message box; nothing is reported back to
		/// the caller.
		/// </summary>
		private void ExportDataGrid2xls(ref DataGridView datagrid, string FileName)
		{
			MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Started");

			//create a new workbook
			var Workbook = new ClosedXML.Excel.XLWorkbook();
			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Workbook created");

			// Runs on the empty workbook before any sheet is added, so the properties and the
			// event-tracking setting are in place while data is written.
			InitializeWorkbook(ref Workbook);

			//get name of datagrid		
			string TabName = datagrid.Name.Replace("dataGrid", "");

			//add new worksheet
			ClosedXML.Excel.IXLWorksheet Worksheet = Workbook.Worksheets.Add(TabName);
			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Worksheet created: " + TabName);

			DataGrid2Worksheet(ref datagrid, ref Worksheet);
			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Datagrid information copied to worksheet");

			//save file
			try
			{
				// Any failure writing the file, such as a bad path or a file locked by another
				// program, lands in the catch below instead of propagating.
				Workbook.SaveAs(FileName);
				if (logger.IsDebugEnabled)
					logger.Debug(m.Name + " XLSX file created: " + FileName);
			}
			catch (System.Exception e)
			{
				if (logger.IsDebugEnabled)
					logger.Debug(m.Name + " Handled Exception: " + e.Message);
				// In batch mode no dialog is shown, so the error appears only in the debug log,
				// and only when debug logging is on.
				if (isBatch == false)
				{
					MessageBox.Show(e.Message, "MivaTo Export to XLS", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Exit");
		}

		/// <summary>
		/// Sets the workbook's title, author and comments properties, then turns off ClosedXML
		/// event tracking. Tracking is not needed for a workbook that is only written and saved.
		/// </summary>
		private void InitializeWorkbook(ref ClosedXML.Excel.XLWorkbook Workbook)
		{
			MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Started");

			Workbook.Properties.Title = "MivaTo export";
			Workbook.Properties.Author = "Evvedex";
			Workbook.Properties.Comments = "https:\\\\www.evvedex.example\\mivato";

			Workbook.EventTracking = ClosedXML.Excel.XLEventTracking.Disabled;
			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Exit");
		}

		/// <summary>
		/// Copies one grid into one sheet in three passes: per-column styles from each grid
		/// column's format string, a header row in row 1, and the data from row 2 on. Grid indexes
		/// start at 0 and worksheet indexes at 1, hence the +1 and -1 offsets throughout. It then
		/// drops the first column for three sheet names, adds an AutoFilter over the used range,
		/// freezes the top row and first column, and sizes the columns.
		/// </summary>
		private void DataGrid2Worksheet(ref DataGridView datagrid, ref ClosedXML.Excel.IXLWorksheet WorkSheet)
		{
			MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Started");

			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Datagrid name: " + datagrid.Name);

			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Datagrid rows: " + datagrid.RowCount);

			// The sheet-wide font is set before any cell is written.
			WorkSheet.Style.Font.FontName = "Verdana";
			WorkSheet.Style.Font.FontSize = 9.0;
			int RowCounter = 1;

			DateTime start = DateTime.Now;
			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Start Format columns " );
			// Maps the grid format to a sheet style: "" or any unknown format is left-aligned, "G"
			// gets a date format, and "N0", "N2" and "N4" get thousands separators with 0, 2 or 4
			// decimals, all right-aligned. For example, 1234.5 in an "N2" column shows as
			// 1,234.50.
			for (int col2format = 0; col2format < datagrid.Columns.Count; col2format++)
			{
				string column_type = datagrid.Columns[col2format].DefaultCellStyle.Format;
				// The empty catch lets a column whose styling fails keep the sheet defaults while
				// the loop moves on to the next column.
				try
				{
					if (column_type == "")
					{
						//int and string
						WorkSheet.Column(col2format + 1).Style.Alignment.Horizontal = ClosedXML.Excel.XLAlignmentHorizontalValues.Left;
					}
					else if (column_type == "G")
					{
						//date
						WorkSheet.Column(col2format + 1).Style.DateFormat.Format = "yyyy/MM/dd HH:mm:ss";
						WorkSheet.Column(col2format + 1).Style.Alignment.Horizontal = ClosedXML.Excel.XLAlignmentHorizontalValues.Right;
					}
					else if (column_type == "N0")
					{
						//N0
						WorkSheet.Column(col2format + 1).Style.NumberFormat.Format = "#,##0";
						WorkSheet.Column(col2format + 1).Style.Alignment.Horizontal = ClosedXML.Excel.XLAlignmentHorizontalValues.Right;
					}
					else if (column_type == "N2")
					{
						//N2
						WorkSheet.Column(col2format + 1).Style.NumberFormat.Format = "#,##0.00";
						WorkSheet.Column(col2format + 1).Style.Alignment.Horizontal = ClosedXML.Excel.XLAlignmentHorizontalValues.Right;
					}
					else if (column_type == "N4")
					{
						//N4
						WorkSheet.Column(col2format + 1).Style.NumberFormat.Format = "#,##0.0000";
						WorkSheet.Column(col2format + 1).Style.Alignment.Horizontal = ClosedXML.Excel.XLAlignmentHorizontalValues.Right;
					}
					else
					{
						//everything else
						WorkSheet.Column(col2format + 1).Style.Alignment.Horizontal = ClosedXML.Excel.XLAlignmentHorizontalValues.Left;
					}
				}
				catch { }
			}
			TimeSpan ts = DateTime.Now - start;
			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Format columns, time it took (ms): " + ts.Milliseconds.ToString());

			start = DateTime.Now;
			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Start write header");
			//copy all the column captions
			for (int col2name = 1; col2name <= datagrid.ColumnCount; col2name++)
			{
				// DBColumnNames picks the grid column's internal Name instead of its visible
				// HeaderText for the caption.
				if(DBColumnNames)
				{
					WorkSheet.Cell(RowCounter, col2name).Value = datagrid.Columns[col2name - 1].Name;
				}
				else
				{
					WorkSheet.Cell(RowCounter, col2name).Value = datagrid.Columns[col2name - 1].HeaderText;
				}				
				// Header cells are bold white on black and always left-aligned, whatever alignment
				// their column got in the first pass.
				WorkSheet.Cell(RowCounter, col2name).Style.Font.SetBold();
				WorkSheet.Cell(RowCounter, col2name).Style.Font.FontColor = ClosedXML.Excel.XLColor.White;
				WorkSheet.Cell(RowCounter, col2name).Style.Fill.BackgroundColor = ClosedXML.Excel.XLColor.Black;
				WorkSheet.Cell(RowCounter, col2name).Style.Alignment.Horizontal = ClosedXML.Excel.XLAlignmentHorizontalValues.Left;
			}
			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " End write header");

			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Start copy data");
			start = DateTime.Now;
			string StrTemp;
			//copy all the data			
			for (int RecCount = 0; RecCount < datagrid.Rows.Count; RecCount++)
			{
				//excel columns always start at 1 (not zero)
				RowCounter++;
				// Each grid cell's object is assigned as-is; the cell's data type is taken from
				// that value and then checked below.
				for (int i = 0; i < datagrid.Columns.Count; i++)
				{
					WorkSheet.Cell(RowCounter, i + 1).Value = datagrid.Rows[RecCount].Cells[i].Value;

					//if it is "Boolean" we should change the datatype to "Text". Else it will use T/F in Excel.
					StrTemp = WorkSheet.Cell(RowCounter, i + 1).DataType.ToString();

					// The type is compared by its enum name; "Boolean" cells are switched to Text
					// so the sheet shows the grid's own value.
					if (StrTemp == "Boolean")	
					{
						WorkSheet.Cell(RowCounter, i + 1).SetDataType(ClosedXML.Excel.XLDataType.Text);
					}
					// A date in a column with no format ("") is forced to text with a leading
					// apostrophe, so it does not pick up a date format. Dates in "G" columns stay
					// typed as dates and use the column format set in the first pass. The value
					// cannot be null here, since the cell was typed DateTime from it.
					if (StrTemp == "DateTime" && datagrid.Columns[i].DefaultCellStyle.Format == "")
					{
						WorkSheet.Cell(RowCounter, i + 1).SetDataType(ClosedXML.Excel.XLDataType.Text);
						WorkSheet.Cell(RowCounter, i + 1).Value = "'" + datagrid.Rows[RecCount].Cells[i].Value.ToString();
					}
				}
			}
			ts = DateTime.Now - start;
			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Copy data, time it took (ms): " + ts.Milliseconds.ToString());

			// RowCounter includes the header row, so a grid with 50 rows logs 51.
			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " rows written: " + RowCounter.ToString());

			//remove the columns with template information for vCloud, vUSB, vTools datagrids			
			if (WorkSheet.Name == "vUSB" || WorkSheet.Name == "vCD" || WorkSheet.Name == "vTools")
			{
				// Removing column 1 after writing shifts every later column one place left. It
				// happens before the AutoFilter and freeze are applied, so those cover only the
				// columns that remain. The test is on the sheet name, so it works both for the
				// sheets named in ExportAllorOne2xls and for names taken from grid names.
				WorkSheet.Column(1).Delete();
			}

			//Turn on AutoFilter
			WorkSheet.RangeUsed().SetAutoFilter();

			//set freeze pane
			WorkSheet.SheetView.Freeze(1, 1);

			// Sizing runs last so widths reflect the final header and data, after the column
			// removal; it is timed separately in the debug log.
			start = DateTime.Now;
			WorkSheet.ColumnsUsed().AdjustToContents();

			ts = DateTime.Now - start;
			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Resize columns, time it took (ms): " + ts.Milliseconds.ToString());

			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Exit");

		}

		#endregion

		//Options menu: Preferences
		private void toolStripPreferences_Click(object sender, EventArgs e)
		{
			MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Started");

			// The six settings are saved before the dialog opens so that the comparison afterwards
			// can tell which ones changed.
			bool PreviousvInfoShowFolderOption = PreferencesClass.vInfoShowFolder;
			bool PreviousvInfoShowAppNameOption = PreferencesClass.vInfoShowAppName;
			bool PreviousExcludeAnnotations = PreferencesClass.ExcludeAnnotations;
			bool PreviousExcludeTags = PreferencesClass.ExcludeTags;
			bool PreviousGetFriendlyNames = PreferencesClass.GetFriendlyNames;
			bool PreviousGetFileInfo = PreferencesClass.GetFileInfo;

			//Show the preference window
			FPreferences formpreferences = new FPreferences();
			// ShowDialog is modal, so the checks below run only after the preferences window is
			// closed.
			formpreferences.ShowDialog();

			//if one of these settings is changed we need to download all the information again
			if ((PreviousvInfoShowFolderOption == false && PreferencesClass.vInfoShowFolder == true) ||
				(PreviousvInfoShowFolderOption == true && PreferencesClass.vInfoShowFolder == false) ||
				(PreviousvInfoShowAppNameOption == false && PreferencesClass.vInfoShowAppName == true) ||
				(PreviousvInfoShowAppNameOption == true && PreferencesClass.vInfoShowAppName == false) ||
				(PreviousExcludeAnnotations == false && PreferencesClass.ExcludeAnnotations == true) ||
				(PreviousExcludeAnnotations == true && PreferencesClass.ExcludeAnnotations == false) ||
				(PreviousExcludeTags == false && PreferencesClass.ExcludeTags == true) ||
				(PreviousExcludeTags == true && PreferencesClass.ExcludeTags == false) ||
				(PreviousGetFriendlyNames == false && PreferencesClass.GetFriendlyNames == true) ||
				(PreviousGetFileInfo == false && PreferencesClass.GetFileInfo == true)
				)
			{
				// The wait cursor and wait window are shown, and DoEvents lets them paint before
				// the long QuerySDKInventory call holds the UI thread.
				this.Cursor = Cursors.WaitCursor;
				PleaseWait = new FWait();
				PleaseWait.Show();
				Application.DoEvents();

				QuerySDKInventory();

				// The wait window's text is updated and redrawn, then the window is closed
				// straight away.
				PleaseWait.Text = "MivaTo: Processing data. Please wait.....";
				PleaseWait.Refresh();
				PleaseWait.Close();

				// Runs after the new inventory is in place, so the current tab is shown from the
				// reloaded data.
				ShowSelectedTab();
			}

			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Exit");
		}

		//File menu: Exit
		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Started");

			// Disconnects before Close so the session ends before the form goes away.
			VISDK.Disconnect();

			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Exit");

			Close();
		}

		//Options menu: Filter
		private void toolStripMenuFilter_Click(object sender, EventArgs e)
		{
			MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Started");

			//Show the filter window
			Filter formfilter = new Filter();
			// Modal, so the flags below are set only after the filter window closes.
			formfilter.ShowDialog();

			//Filters are only applied when the corresponding tab is loaded. We have to force to reload all tabs.
			TabPagevInfo_Refresh_data = true;
			// Each tab's reload flag is set to true, so its grid is rebuilt with the current
			// filter when that tab is next loaded.
			TabPagevCPU_Refresh_data = true;
			TabPagevMemory_Refresh_data = true;
			TabPagevDisk_Refresh_data = true;
			TabPagevPartition_Refresh_data = true;
			TabPagevNetwork_Refresh_data = true;
			TabPagevCD_Refresh_data = true;
			TabPagevUSB_Refresh_data = true;
			TabPagevSnapshot_Refresh_data = true;
			TabPagevTools_Refresh_data = true;
			TabPagevRP_Refresh_data = true;
			TabPagevSource_Refresh_data = true;
			TabPagevCluster_Refresh_data = true;
			TabPagevHost_Refresh_data = true;
			TabPagevHBA_Refresh_data = true;
			TabPagevNIC_Refresh_data = true;
			TabPagevSwitch_Refresh_data = true;
			TabPagevPort_Refresh_data = true;
			TabPagedvSwitch_Refresh_data = true;
			TabPagedvPort_Refresh_data = true;
			TabPagevSC_VMK_Refresh_data = true;
			TabPagevMultiPath_Refresh_data = true;
			TabPagevDatastore_Refresh_data = true;
			TabPagevLicense_Refresh_data = true;
			TabPagevFileInfo_Refresh_data = true;

			//hide the filter icon if there is no filter selected
			StatusFilter.Visible = FilterClass.ShowFilterIcon();

			// Called after every flag is set, so the tab on screen already sees its flag as true.
			ShowSelectedTab();

			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Exit");
		}

		//VM, CPU, Memory, Disk menu events
		private void VMtoolStripMenuItem1_Click(object sender, EventArgs e)
		{
			MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Started");

			// Each of these menu handlers only switches the tab control to the named tab;
			// toolStripMenuItem1_Click targets tabvDisk.
			TabPages.SelectTab("tabvInfo");

			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Exit");
		}

		private void CPUToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Started");

			TabPages.SelectTab("tabvCPU");

			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Exit");
		}

		private void MemoryToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Started");

			TabPages.SelectTab("tabvMemory");

			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Exit");
		}

		private void toolStripMenuItem1_Click(object sender, EventArgs e)
		{
			MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Started");

			TabPages.SelectTab("tabvDisk");

			if (logger.IsDebugEnabled)
				logger.Debug(m.Name + " Exit");
		}

	}
}
