/*
 * Record book tests run end to end. Rolls built in memory go through Template and ExcelApplication
 * into a real .xlsx file, and the saved file is read back with ClosedXML to check cells and the
 * print area. Other tests cover printing (the preview text captured from standard output),
 * rewriting the same day's book, printArea and deleteRef on a scratch book, starting without Excel
 * in a separate app domain, and closing the loading dialog before and during display.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using ClosedXML.Excel;
using TorneVel.RollReport.Datas;
using TorneVel.RollReport.Excel;
using Xunit;

namespace TorneVel.RollReport.Tests
{
    /// <summary>The record book: 作成 and 印刷 through ExcelApplication and the Excel stand-in.</summary>
    public class ReportTest
    {
        /// <summary>
        /// A fixed day keeps every expected date string constant from run to run.
        /// </summary>
        private static readonly DateTime day = new DateTime(2026, 12, 1);
        /// <summary>
        /// The template is taken from the folder of the assembly that defines Template.
        /// </summary>
        private static readonly string template = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Template).Assembly.CodeBase).LocalPath), "Template.xlsx");

        private static RollsData twoRolls()
        {
            // Two rolls are appended after load: 山田 at 8:00 and 佐藤 at 17:00, which become detail
            // rows 5 and 6.
            var roll_data = RollsData.load(Service.newLogin(), day, "A営業所", 1);
            roll_data.Rolls.Add(new RollData() { RollId = "1", WorkerName = "山田", TimeStamp = day.AddHours(8), Div = "出勤", Weather = 0, Status = RollData.STATUS_COMMTED_APPROVAL, Alcohol = 5 });
            roll_data.Rolls.Add(new RollData() { RollId = "2", WorkerName = "佐藤", TimeStamp = day.AddHours(17), Div = "退勤", Weather = 1, Status = RollData.STATUS_COMMTED_APPROVAL, Check01 = true });
            return roll_data;
        }

        private static void create(RollsData roll_data)
        {
            using (var app = new ExcelApplication())
            {
                Template.open(app, template).createReport(roll_data, "A営業所", 1);
                // quit is called inside the using block, before the application is disposed.
                app.quit();
            }
        }

        private static IXLWorksheet sheetOf(string path)
        {
            return new XLWorkbook(path).Worksheet(1);
        }

        [Fact]
        public void CreateReportWritesTheDaysBookWhereReportLooks()
        {
            var roll_data = twoRolls();

            create(roll_data);

            Assert.True(Report.exist(roll_data.LoginId, day, "A営業所", 1));
            var sheet = sheetOf(Report.getPath(roll_data.LoginId, day, "A営業所", 1));
            Assert.Equal("2026年12月01日", sheet.Cell(2, 2).GetString());
            Assert.Equal("A営業所", sheet.Cell(2, 4).GetString());
            Assert.Equal("晴", sheet.Cell(2, 6).GetString());
            // 山田 has no car name, so column 3 reads as an empty string.
            Assert.Equal(new[] { "2026/12/01 08:00", "山田", "", "出勤" }, Enumerable.Range(1, 4).Select(column => sheet.Cell(5, column).GetString()));
            // Alcohol = 5 is expected to read as 0.05 in column 7.
            Assert.Equal("0.05", sheet.Cell(5, 7).GetString());
            Assert.Equal(new[] { "2026/12/01 17:00", "佐藤" }, Enumerable.Range(1, 2).Select(column => sheet.Cell(6, column).GetString()));
            // Check01 = true is expected to show as 〇 in column 9, the first check column.
            Assert.Equal("〇", sheet.Cell(6, 9).GetString());
            // Two rolls end at row 6, and 18 columns end at column R.
            Assert.Equal("A1:R6", sheet.PageSetup.PrintAreas.Single().RangeAddress.ToStringRelative());
        }

        [Fact]
        public void PrintPreviewsTheDaysBook()
        {
            var roll_data = twoRolls();
            create(roll_data);
            var output = new StringWriter();
            var console = Console.Out;
            // Standard output is swapped for a StringWriter because the preview rows are written
            // there. It is restored in finally even if printing throws.
            Console.SetOut(output);
            try
            {
                using (var app = new ExcelApplication())
                {
                    Report.print(roll_data.LoginId, day, app, "A営業所", 1);
                    app.quit();
                }
            }
            finally
            {
                Console.SetOut(console);
            }

            // Preview rows are joined with tabs, so the time and worker of the second roll appear
            // side by side.
            Assert.Contains("2026/12/01 17:00\t佐藤", output.ToString());
        }

        [Fact]
        public void CreatingTheSameDayAgainReplacesTheBook()
        {
            var roll_data = twoRolls();
            create(roll_data);
            // With the first roll removed, the second creation must leave a single detail row: 佐藤
            // moves up to row 5 and row 6 is empty, so nothing of the old book is kept.
            roll_data.Rolls.RemoveAt(0);

            create(roll_data);

            var sheet = sheetOf(Report.getPath(roll_data.LoginId, day, "A営業所", 1));
            Assert.Equal("佐藤", sheet.Cell(5, 2).GetString());
            Assert.True(sheet.Cell(6, 2).IsEmpty());
        }

        /// <summary>Opens a one-sheet book with B1 = 2 and C1 = B1*3, runs the action on its sheet and returns the saved copy's sheet.</summary>
        private static IXLWorksheet throughExcel(Action<ExcelApplication.WorkSheet> action)
        {
            // A fresh name for each call, so parallel or repeated tests don't share a file. The
            // saved copy is written back over the same path.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            using (var book = new XLWorkbook())
            {
                var sheet = book.AddWorksheet("S");
                sheet.Cell(1, 2).Value = 2;
                sheet.Cell(1, 3).FormulaA1 = "B1*3";
                book.SaveAs(path);
            }
            using (var app = new ExcelApplication())
            {
                var workbook = app.open(path);
                action(workbook.getWorkSheet("S"));
                workbook.saveCopyAs(path);
            }
            return sheetOf(path);
        }

        [Fact]
        public void PrintAreaPastColumnZ()
        {
            // 28 columns run past Z: column 27 is AA and column 28 is AB.
            var sheet = throughExcel(work_sheet => work_sheet.printArea(3, 28));

            Assert.Equal("A1:AB3", sheet.PageSetup.PrintAreas.Single().RangeAddress.ToStringRelative());
        }

        [Fact]
        public void DeleteRefLeavesValuesWhereFormulasWere()
        {
            var sheet = throughExcel(work_sheet => work_sheet.deleteRef());

            // C1 held B1*3 with B1 = 2; after deleteRef it must hold the plain value 6 and no
            // formula.
            Assert.False(sheet.Cell(1, 3).HasFormula);
            Assert.Equal(6.0, sheet.Cell(1, 3).GetDouble());
        }

        /// <summary>
        /// In a domain whose folder holds no Excel, as on a machine without it: starting it fails as not
        /// installed, and the finalizer of the instance that failed does not try to start Excel again.
        /// </summary>
        [Fact]
        public void WithoutExcelStartingFailsAsNotInstalledOnce()
        {
            var dir = Path.Combine(Path.GetTempPath(), "rollreport-no-excel-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Only the program, the test and the xUnit assemblies are copied, so the Excel
            // assembly can't be found from the new domain's base folder.
            foreach (var assembly in new[] { typeof(ExcelApplication).Assembly, typeof(ReportTest).Assembly, typeof(FactAttribute).Assembly })
            {
                var path = new Uri(assembly.CodeBase).LocalPath;
                File.Copy(path, Path.Combine(dir, Path.GetFileName(path)));
            }
            var domain = AppDomain.CreateDomain("no-excel", null, new AppDomainSetup() { ApplicationBase = dir });

            // startExcel runs inside the other domain. Its results come back only through SetData
            // and GetData, because statics are not shared across domains.
            domain.DoCallBack(startExcel);

            Assert.Equal(typeof(ExcelApplication.ExcelNotInstalledException).FullName, domain.GetData("error"));
            // A single resolve attempt for the Excel assembly means the failed instance's
            // finalizer did not try to load it again.
            Assert.Equal(1, domain.GetData("starts"));
            AppDomain.Unload(domain);
        }

        private static void startExcel()
        {
            var starts = 0;
            // Each attempt to resolve the Excel assembly is counted, and returning null lets that
            // load fail as it would without the handler.
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                if (new AssemblyName(e.Name).Name == "Excel")
                    AppDomain.CurrentDomain.SetData("starts", ++starts);
                return null;
            };
            try
            {
                new ExcelApplication();
            }
            catch (Exception ex)
            {
                AppDomain.CurrentDomain.SetData("error", ex.GetType().FullName);
            }
            // Collecting and waiting for finalizers runs the finalizer of the instance whose
            // constructor threw, so any second start attempt shows in the count before the test
            // reads it.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        [Fact]
        public void LoadingDialogReturnsWhenClosedBeforeOrWhileShown()
        {
            using (var mb = new MessageBoxLoading(MessageBoxLoading.LoadingType.CreateReport))
            {
                // The dialog is closed before any handle exists, so nothing is queued; OnShown
                // then closes it as soon as it appears and ShowDialog returns.
                mb.CloseDialog();
                mb.ShowDialog();
            }
            using (var mb = new MessageBoxLoading(MessageBoxLoading.LoadingType.CreateReport))
            {
                // Here the close comes from a worker thread about half a second after display
                // starts and goes through BeginInvoke. The test ends when ShowDialog returns.
                Task.Run(() => { Thread.Sleep(500); mb.CloseDialog(); });
                mb.ShowDialog();
            }
        }
    }
}
