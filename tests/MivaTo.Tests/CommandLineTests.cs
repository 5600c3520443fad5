/*
 * Runs the program's batch export as a separate process against the shared server and checks the
 * files it leaves behind. Export builds the -s, -u, -p, -c and -d arguments from the server's
 * address and credentials and appends any further options. ReadCsv and Cell turn the output back
 * into rows, so each test can compare names, headers and cells with the sample inventory. Each
 * test writes into its own fresh folder from Ui.NewFolder, so no test sees another's files. xUnit
 * hands in the server through the constructor and does not run classes of the "server" collection
 * in parallel.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using Xunit;

namespace MivaTo.Tests
{
    /// <summary>
    /// Batch export as a user starts it from the command line (MivaTo.exe -s -u -p -c -d ...)
    /// against the stand-in server with the sample inventory.
    /// </summary>
    [Collection("server")]
    public class CommandLineTests
    {
        /// <summary>
        /// The xlsx test compares these tab names in this order, with vMetaData added at the end.
        /// The csv test sorts them, so only the set matters there.
        /// </summary>
        static readonly string[] Sheets =
        {
            "vInfo", "vCPU", "vMemory", "vDisk", "vPartition", "vNetwork", "vCD", "vUSB", "vSnapshot", "vTools",
            "vSource", "vRP", "vCluster", "vHost", "vHBA", "vNIC", "vSwitch", "vPort", "dvSwitch", "dvPort",
            "vSC_VMK", "vDatastore", "vMultiPath", "vLicense", "vFileInfo", "vHealth",
        };

        /// <summary>
        /// Names in the sample inventory, templates included. vInfo and vDisk must list each of
        /// them.
        /// </summary>
        static readonly string[] VMs = { "web01", "db01", "app01", "old01", "tmpl-linux" };

        readonly StandInServer server;

        public CommandLineTests(StandInServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// Returns the process exit code. Extra options follow -d in the order given, e.g. "-f",
        /// "cpu", "-DBColumnNames".
        /// </summary>
        int Export(string command, string folder, params string[] more)
        {
            return Ui.RunProgram(new[] { "-s", server.Address, "-u", StandInServer.User, "-p", StandInServer.Password,
                                         "-c", command, "-d", folder }.Concat(more).ToArray());
        }

        // One string[] per line. The separator is the culture's list separator; a value holding it is quoted.
        static List<string[]> ReadCsv(string path)
        {
            // Only the first character of the list separator is used, and the export is assumed to
            // have used the same culture. Under a culture whose separator is ',', "a,b" splits
            // into "a" and "b".
            char separator = CultureInfo.CurrentCulture.TextInfo.ListSeparator[0];
            return File.ReadAllLines(path).Select(line =>
            {
                var values = new List<string>();
                var value = "";
                bool quoted = false;
                // Any leading U+FEFF left on a line is dropped, so the first header cell compares
                // equal to "VM".
                foreach (char c in line.TrimStart('\uFEFF'))
                {
                    // A quote only toggles the quoted state and is never copied. With ',' as
                    // separator, web01,"x,y",z gives web01, x,y and z.
                    if (c == '"') quoted = !quoted;
                    else if (c == separator && !quoted) { values.Add(value); value = ""; }
                    else value += c;
                }
                // The last value is added after the loop, so an empty line gives one empty value
                // and a trailing separator gives a trailing empty value.
                values.Add(value);
                return values.ToArray();
            }).ToList();
        }

        // The value in the named column of the row whose first column is key.
        static string Cell(List<string[]> csv, string key, string column)
        {
            // First throws if no row starts with key. A missing header makes IndexOf return -1,
            // and indexing with it throws. E.g. (vInfo, "web01", "Owner") reads the web01 row at
            // the Owner header's position.
            return csv.First(r => r[0] == key)[Array.IndexOf(csv[0], column)];
        }

        [Fact]
        public void ExportAll2csvWritesOneFilePerTabWithTheSampleVMs()
        {
            var folder = Ui.NewFolder();
            Assert.Equal(0, Export("ExportAll2csv", folder));
            // Both lists are sorted, so the order of the directory listing does not matter. The
            // folder must hold exactly one MivaTo_tab<sheet>.csv per sheet and nothing else.
            Assert.Equal(Sheets.Select(s => "MivaTo_tab" + s + ".csv").OrderBy(n => n),
                         Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
            var vInfo = ReadCsv(Path.Combine(folder, "MivaTo_tabvInfo.csv"));
            Assert.Equal("VM", vInfo[0][0]);
            Assert.Equal(VMs.OrderBy(n => n), vInfo.Skip(1).Select(r => r[0]).OrderBy(n => n));
            // old01 has no guest disk info, as a VM without tools: its disk still has a row of its own.
            var vDisk = ReadCsv(Path.Combine(folder, "MivaTo_tabvDisk.csv"));
            // Distinct is needed because a VM can have several disk rows. Each sample VM must
            // still appear at least once.
            Assert.Equal(VMs.OrderBy(n => n), vDisk.Skip(1).Select(r => r[0]).Distinct().OrderBy(n => n));
        }

        [Fact]
        public void OneTabToCsvIsWrittenToTheFileNamedByF()
        {
            var folder = Ui.NewFolder();
            // "-f vmkernel" names the output, and the check below expects ".csv" appended and no
            // other file.
            Assert.Equal(0, Export("ExportvSC+VMK2csv", folder, "-f", "vmkernel"));
            Assert.Equal(new[] { "vmkernel.csv" }, Directory.GetFiles(folder).Select(Path.GetFileName));
            var rows = ReadCsv(Path.Combine(folder, "vmkernel.csv"));
            Assert.Equal("Host", rows[0][0]);
            // esx02 in the sample has no console adapter list, as an ESXi host: its kernel adapters are still listed.
            Assert.Equal(new[] { "vmk0", "vmk1", "vmk0", "vmk1" }, rows.Skip(1).Select(r => r[Array.IndexOf(rows[0], "Device")]));
        }

        [Fact]
        public void ExportAll2xlsxWritesEverySheetAndTheMetaData()
        {
            var folder = Ui.NewFolder();
            // The name is given as inventory.xls but inventory.xlsx is opened, so the export is
            // expected to write the workbook with an .xlsx extension.
            Assert.Equal(0, Export("ExportAll2xlsx", folder, "-f", "inventory.xls"));
            using (var book = new XLWorkbook(Path.Combine(folder, "inventory.xlsx")))
            {
                Assert.Equal(Sheets.Concat(new[] { "vMetaData" }), book.Worksheets.Select(s => s.Name));
                // More than one used row means each sheet, vMetaData included, has a header and at
                // least one data row.
                Assert.All(book.Worksheets, s => Assert.True(s.RowsUsed().Count() > 1, s.Name + " holds no rows"));
                Assert.Equal(VMs.OrderBy(n => n), book.Worksheet("vInfo").Column(1).CellsUsed().Skip(1).Select(c => c.GetString()).OrderBy(n => n));
                // The checkbox column is left out of the sheet.
                Assert.Equal("VM", book.Worksheet("vCD").Cell(1, 1).GetString());
                // Row 2 is the first data row; column 5 of this sheet is expected to hold the
                // first adapter's device name.
                Assert.Equal("vmk0", book.Worksheet("vSC_VMK").Cell(2, 5).GetString());
                // Ties vMetaData back to the -s value the export was started with.
                Assert.Equal(server.Address, book.Worksheet("vMetaData").Cell(2, 4).GetString());
            }
        }

        [Fact]
        public void DBColumnNamesPutsTheColumnNamesInTheHeader()
        {
            var folder = Ui.NewFolder();
            // With -DBColumnNames the header holds the column names instead of the display titles,
            // so "VM" must be absent.
            Assert.Equal(0, Export("ExportvCPU2csv", folder, "-f", "cpu", "-DBColumnNames"));
            var header = ReadCsv(Path.Combine(folder, "cpu.csv"))[0];
            Assert.Equal(new[] { "vCPUVMName", "vCPUPowerstate" }, header.Take(2));
            Assert.DoesNotContain("VM", header);
        }

        [Fact]
        public void WithoutExcludeTagsTheTagCategoriesAreColumnsWithTheSampleTags()
        {
            var folder = Ui.NewFolder();
            Assert.Equal(0, Export("ExportvInfo2csv", folder, "-f", "info"));
            var vInfo = ReadCsv(Path.Combine(folder, "info.csv"));
            // Owner and Environment are tag categories that show up as vInfo columns because
            // -ExcludeTags is not passed.
            Assert.Equal("IT-Ops", Cell(vInfo, "web01", "Owner"));
            Assert.Equal("Production", Cell(vInfo, "web01", "Environment"));
            Assert.Equal("Finance", Cell(vInfo, "db01", "Owner"));
            Assert.Equal("Test", Cell(vInfo, "old01", "Environment"));
        }

        [Fact]
        public void GetFriendlyNamesShowsTheVsanFolderByItsFriendlyName()
        {
            var folder = Ui.NewFolder();
            Assert.Equal(0, Export("ExportvInfo2csv", folder, "-f", "ids"));
            // Both runs write into one folder under different -f names, so the same VM's Path can
            // be compared with and without -GetFriendlyNames.
            Assert.Equal(0, Export("ExportvInfo2csv", folder, "-f", "names", "-GetFriendlyNames"));
            Assert.Equal("[vsanDatastore] 5a1b2c3d-0e1f-2a3b-4c5d-6e7f8a9b0c1d/tmpl-linux.vmtx",
                         Cell(ReadCsv(Path.Combine(folder, "ids.csv")), "tmpl-linux", "Path"));
            Assert.Equal("[vsanDatastore] tmpl-linux/tmpl-linux.vmtx", Cell(ReadCsv(Path.Combine(folder, "names.csv")), "tmpl-linux", "Path"));
        }

        [Fact]
        public void FailedSignInEndsWithExitCodeMinusOneAndWritesNothing()
        {
            var folder = Ui.NewFolder();
            // Same arguments as Export except for the password, so sign-in is the only thing that
            // can fail.
            int code = Ui.RunProgram("-s", server.Address, "-u", StandInServer.User, "-p", "wrong",
                                     "-c", "ExportAll2csv", "-d", folder);
            // The exit status is one byte on Linux, where -1 arrives as 255.
            Assert.Equal(-1, (sbyte)code);
            // An empty folder means the failed run left no file at all, not even a partial one.
            Assert.Empty(Directory.GetFileSystemEntries(folder));
        }

        [Fact]
        public void HealthExportHoldsTheSampleFindings()
        {
            var folder = Ui.NewFolder();
            Assert.Equal(0, Export("ExportvHealth2csv", folder, "-f", "health"));
            // Each finding is keyed as column 0 and column 2 joined by " / ". Contains is used, so
            // extra findings do not fail the test.
            var findings = ReadCsv(Path.Combine(folder, "health.csv")).Skip(1).Select(r => r[0] + " / " + r[2]).ToList();
            Assert.Contains("web01 / CDROM", findings);
            Assert.Contains("web01 / USB", findings);
            Assert.Contains("db01 / Snapshot", findings);
            Assert.Contains("db01 / VMware tools", findings);
            Assert.Contains("db01 / Guest storage", findings);
            Assert.Contains("ds-nfs01 / Datastore storage", findings);
            Assert.Contains("old01 / Inconsistent folder name", findings);
            Assert.Contains("[ds-vmfs01] old-backup/old-backup.vmdk / Zombie file", findings);
        }
    }
}
