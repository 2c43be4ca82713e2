/*
 * Drives an installed Excel instance through late-bound COM calls made with reflection's
 * InvokeMember, so no Excel interop assembly is referenced. ExcelApplication starts Excel lazily
 * on first use, turns off alerts, visibility and screen updating, and rejects any version whose
 * major number is not 14, 15 or 16. open wraps each workbook in a WorkBook, which at once wraps
 * every sheet in a WorkSheet; a sheet hands out short-lived Cell, Cells and PageSetup wrappers
 * that release their COM reference when disposed. Disposal runs top down: the application disposes
 * its workbooks, each workbook disposes its sheets, then Excel is told to quit and the remaining
 * references are released.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace TorneVel.RollReport.Excel
{
    public class ExcelApplication : IDisposable
    {
        /// <summary>
        /// Thrown by the constructor when starting Excel or setting its first properties fails; the
        /// original error is kept as the inner exception.
        /// </summary>
        public class ExcelNotInstalledException : Exception
        {
            public ExcelNotInstalledException(Exception inner_exception) : base("excel not installed", inner_exception)
            {
            }
        }

        /// <summary>
        /// Thrown by the constructor when the reported version fails the check, always with a null
        /// inner exception.
        /// </summary>
        public class ExcelVersionNotSupportException : Exception
        {
            public ExcelVersionNotSupportException(Exception inner_exception) : base("excel version not support", inner_exception)
            {
            }
        }
        /// <summary>
        /// Wraps one cell's COM object and owns that reference, releasing it on disposal; callers
        /// in this class create and dispose it within a single using block.
        /// </summary>
        private class Cell : IDisposable
        {
            private object xlsCell = null;

            private bool _disposed = false;

            public Cell(object xlsCell)
            {
                this.xlsCell = xlsCell;
            }
            public string Value
            {
                get
                {
                    // 空白セルの場合、nullが返却される
                    object value = xlsCell.GetType().InvokeMember("Value", BindingFlags.GetProperty, null, xlsCell, null);
                    // Mapping null to an empty string means callers never receive null, so a blank
                    // cell and a cell holding empty text read the same.
                    if (value == null)
                        return string.Empty;
                    return value.ToString();
                }
                set
                {
                    xlsCell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, xlsCell, new object[] { value });
                }
            }

            ~Cell()
            {
                Dispose(false);
            }

            public void Dispose()
            {
                // アンマネージ リソースのクリーンアップ コードを実行する必要があることを GC に通知するので、
                // ファイナライザは実行しないことを指示します。
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }

            /// <summary>
            /// ReleaseComObject nulls the field, so a second call passes a null reference and does
            /// nothing further.
            /// </summary>
            public virtual void Dispose(bool disposing)
            {
                if (_disposed)
                    return;
                ReleaseComObject(ref xlsCell);
            }
        }
        private class Cells : IDisposable
        {
            private object xlsCells = null;

            private bool _disposed = false;

            public Cells(object xlsCells)
            {
                this.xlsCells = xlsCells;
            }
            /// <summary>
            /// Row and column are 1-based, as in Excel's Cells.Item; the new Cell takes ownership
            /// of the returned reference, and the caller must dispose it.
            /// </summary>
            public Cell item(int row, int column)
            {
                return new Cell(xlsCells.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, xlsCells, new object[] { row, column }));
            }
            public void copy()
            {
                xlsCells.GetType().InvokeMember("Copy", BindingFlags.InvokeMethod, null, xlsCells, null);
            }
            /// <summary>
            /// Pastes the clipboard back onto this same range, so it is meant to run straight after
            /// copy has placed the range on the clipboard.
            /// </summary>
            public void pasteContents()
            {
                xlsCells.GetType().InvokeMember("PasteSpecial", BindingFlags.InvokeMethod, null, xlsCells, new object[]{
                    /*Paste         */ -4163,  //xlPasteValues
                    /*Operation     */ -4142,  //xlNone
                    /*SkipBlanks    */ false,
                    /*Transpose     */ false});
            }

            ~Cells()
            {
                Dispose(false);
            }

            public void Dispose()
            {
                // アンマネージ リソースのクリーンアップ コードを実行する必要があることを GC に通知するので、
                // ファイナライザは実行しないことを指示します。
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }

            public virtual void Dispose(bool disposing)
            {
                if (_disposed)
                    return;
                ReleaseComObject(ref xlsCells);
            }
        }
        private class PageSetup : IDisposable
        {
            private object xlsPageSetup = null;

            private bool _disposed = false;

            public PageSetup(object xlsPageSetup)
            {
                this.xlsPageSetup = xlsPageSetup;
            }
            /// <summary>
            /// Expects an A1-style range string such as "A1:E40", as built by WorkSheet.printArea.
            /// </summary>
            public void printArea(string area)
            {
                xlsPageSetup.GetType().InvokeMember("PrintArea", BindingFlags.SetProperty, null, xlsPageSetup, new object[] { area });
            }

            ~PageSetup()
            {
                Dispose(false);
            }

            public void Dispose()
            {
                // アンマネージ リソースのクリーンアップ コードを実行する必要があることを GC に通知するので、
                // ファイナライザは実行しないことを指示します。
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }

            public virtual void Dispose(bool disposing)
            {
                if (_disposed)
                    return;
                ReleaseComObject(ref xlsPageSetup);
            }
        }
        public class WorkBook : IDisposable
        {
            /// <summary>
            /// Holds the sheets in Excel's 1-based order as they were at open time; deleteWorkSheet
            /// keeps the list in step when a sheet is removed.
            /// </summary>
            public List<WorkSheet> worksheetList;
            private object xlsWorkBook;
            private bool _disposed = false;

            public WorkBook(object xlsWorkBook)
            {
                this.xlsWorkBook = xlsWorkBook;

                object xlsWorkSheets = null;

                try
                {
                    // Excel collections are 1-based, so the loop runs from 1 through Count
                    // inclusive; a book with 3 sheets yields Item(1), Item(2), Item(3).
                    xlsWorkSheets = xlsWorkBook.GetType().InvokeMember("WorkSheets", BindingFlags.GetProperty, null, xlsWorkBook, null);
                    int WorkSheetsCount = (int)xlsWorkSheets.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, xlsWorkSheets, null);
                    worksheetList = new List<WorkSheet>();
                    for (int index = 1; index <= WorkSheetsCount; index++)
                    {
                        object xlsWorkSheet = xlsWorkSheets.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, xlsWorkSheets, new object[] { index }); //1ベース
                        worksheetList.Add(new WorkSheet(xlsWorkSheet));
                    }
                }
                finally
                {
                    // Only the collection reference is released here; each sheet's reference now
                    // belongs to its WorkSheet wrapper and is released when that wrapper is
                    // disposed.
                    ReleaseComObject(ref xlsWorkSheets);
                }
            }
            public string[] getWorkSheetNames()
            {
                return worksheetList.Select(work_sheet => work_sheet.Name).ToArray();
            }

            public WorkSheet getWorkSheet(string sheet_name)
            {
                // Returns null when no sheet has that name; the comparison is ordinal and
                // case-sensitive.
                return worksheetList.Find(work_sheet => work_sheet.Name == sheet_name);
            }

            public void deleteWorkSheet(string name)
            {
                // The using block disposes the wrapper after the sheet is deleted, and removing it
                // from the list matters: a disposed wrapper has a null COM field, so leaving it in
                // place would make getWorkSheetNames throw when it reads Name.
                using (WorkSheet worksheet = getWorkSheet(name))
                {
                    worksheet.delete();
                    worksheetList.Remove(worksheet);
                }
            }

            /// <summary>
            /// Writes a copy of the workbook to file_name, while the open workbook keeps its own
            /// path and saved state.
            /// </summary>
            public void saveCopyAs(string file_name)
            {
                xlsWorkBook.GetType().InvokeMember("SaveCopyAs", BindingFlags.InvokeMethod, null, xlsWorkBook, new object[] { file_name });
            }

            ~WorkBook()
            {
                Dispose(false);
            }

            public void Dispose()
            {
                // アンマネージ リソースのクリーンアップ コードを実行する必要があることを GC に通知するので、
                // ファイナライザは実行しないことを指示します。
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }

            public virtual void Dispose(bool disposing)
            {
                if (_disposed)
                    return;
                try
                {
                    // Sheets are released before the book, and the book release sits in finally so
                    // it still runs if a sheet's disposal throws.
                    if (worksheetList != null)
                    {
                        foreach (WorkSheet worksheet in worksheetList)
                        {
                            worksheet.Dispose();
                        }
                        worksheetList.Clear();
                    }
                }
                finally
                {
                    ReleaseComObject(ref xlsWorkBook);
                }
            }
        }

        public class WorkSheet : IDisposable
        {
            private object xlsWorkSheet;
            private bool _disposed = false;

            public WorkSheet(object xlsWorkSheet)
            {
                this.xlsWorkSheet = xlsWorkSheet;
            }
            public string Name
            {
                get
                {
                    return xlsWorkSheet.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, xlsWorkSheet, null).ToString();
                }
                set
                {
                    xlsWorkSheet.GetType().InvokeMember("Name", BindingFlags.SetProperty, null, xlsWorkSheet, new object[] { value });
                }
            }
            private Cell getCell(int row, int column)
            {
                // The Cells wrapper is disposed as soon as the item is fetched; the returned Cell
                // holds its own separate reference.
                using (Cells cells = getCells())
                {
                    return cells.item(row, column);
                }
            }
            private Cells getCells()
            {
                return new Cells(xlsWorkSheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, xlsWorkSheet, null));
            }
            private PageSetup getPageSetup()
            {
                return new PageSetup(xlsWorkSheet.GetType().InvokeMember("PageSetup", BindingFlags.GetProperty, null, xlsWorkSheet, null));
            }
            public void setValue(int row, int column, string value)
            {
                using (Cell cell = getCell(row, column))
                {
                    cell.Value = value;
                }
            }
            public string getValue(int row, int column)
            {
                using (Cell cell = getCell(row, column))
                {
                    return cell.Value;
                }
            }
            public void activate()
            {
                xlsWorkSheet.GetType().InvokeMember("Activate", BindingFlags.InvokeMethod, null, xlsWorkSheet, null);
            }
            /// <summary>
            /// With DisplayAlerts set to false in the application constructor, Excel deletes
            /// without asking for confirmation; its result is cast to bool.
            /// </summary>
            public bool delete()
            {
                return (bool)xlsWorkSheet.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, xlsWorkSheet, null);
            }
            /// <summary>
            /// Turns the whole sheet's formulas into their current values by copying the entire
            /// cell range and pasting only values back onto the same range.
            /// </summary>
            public void deleteRef()
            {
                // セルのコピーを行う
                using (Cells cells = getCells())
                {
                    cells.copy();
                    // セルの内容を上書き
                    cells.pasteContents();
                }
            }
            public void printArea(int row, int column)
            {
                // Always anchors the area at A1; for row 40 and column 5 the string becomes
                // "A1:E40".
                string ca = "A1:" + getCellAddress(row, column);
                using (PageSetup pageSetup = getPageSetup())
                {
                    pageSetup.printArea(ca);
                }
            }
            public void previewPrint()
            {
                xlsWorkSheet.GetType().InvokeMember("PrintPreview", BindingFlags.InvokeMethod, null, xlsWorkSheet, null);
            }

            ~WorkSheet()
            {
                Dispose(false);
            }

            public void Dispose()
            {
                // アンマネージ リソースのクリーンアップ コードを実行する必要があることを GC に通知するので、
                // ファイナライザは実行しないことを指示します。
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }

            public virtual void Dispose(bool disposing)
            {
                if (_disposed)
                    return;
                ReleaseComObject(ref xlsWorkSheet);
            }
        }

        /// <summary>
        /// Swallows any release error, and finally always nulls the caller's field, so after one
        /// call every later call on the same field returns at the null check.
        /// </summary>
        private static void ReleaseComObject(ref object target)
        {
            try
            {
                if (target == null)
                    return;
                Marshal.ReleaseComObject(target);
            }
            catch
            {
                return;
            }
            finally
            {
                target = null;
            }
        }
        /// <summary>
        /// Every workbook opened through open is kept here so that Dispose can release it.
        /// </summary>
        private List<WorkBook> workbookList;

        private object XlsApplication
        {
            get
            {
                if (xlsApplication == null)
                {
                    // Tries an assembly-qualified type first, then the registered ProgID; if
                    // neither resolves, CreateInstance receives null and throws, which the
                    // constructor turns into ExcelNotInstalledException.
                    Type objExcelApp = Type.GetType("Excel.Application, Excel") ?? Type.GetTypeFromProgID("Excel.Application");
                    xlsApplication = Activator.CreateInstance(objExcelApp);
                }
                return xlsApplication;
            }
        }
        private object xlsApplication = null;

        private object XlsWorkBooks
        {
            get
            {
                if (xlsWorkBooks == null)
                {
                    // Cached so that a single reference to the Workbooks collection is held and
                    // released once in Dispose.
                    xlsWorkBooks = XlsApplication.GetType().InvokeMember("WorkBooks", BindingFlags.GetProperty, null, XlsApplication, null);
                }
                return xlsWorkBooks;
            }
        }
        private object xlsWorkBooks = null;

        public string Version
        {
            get
            {
                // Returns Excel's version text, such as "16.0"; reading it starts Excel if it
                // isn't running yet.
                return XlsApplication.GetType().InvokeMember("Version", BindingFlags.GetProperty, null, XlsApplication, null).ToString();
            }
        }

        /// <summary>
        /// Each of these write-only setters goes through XlsApplication, so the first one called is
        /// what starts Excel.
        /// </summary>
        public bool DisplayAlerts
        {
            set
            {
                XlsApplication.GetType().InvokeMember("DisplayAlerts", BindingFlags.SetProperty, null, XlsApplication, new object[] { value });
            }
        }
        public bool Visible
        {
            set
            {
                XlsApplication.GetType().InvokeMember("Visible", BindingFlags.SetProperty, null, XlsApplication, new object[] { value });
            }
        }
        public bool ScreenUpdating
        {
            set
            {
                XlsApplication.GetType().InvokeMember("ScreenUpdating", BindingFlags.SetProperty, null, XlsApplication, new object[] { value });
            }
        }

        public ExcelApplication()
        {
            workbookList = new List<WorkBook>();

            // When starting the application or the check fails, the application object is released
            // here, because the caller never receives this instance and so cannot dispose it.
            try
            {
                DisplayAlerts = false;
                Visible = false;
                ScreenUpdating = false;

                // Accepts text whose major part is 14, 15 or 16 followed by a dot, so "16.0"
                // passes, while "12.0" and "160.1" fail.
                if (!Regex.IsMatch(Version, @"^(14|15|16){1}\..*$"))
                    throw new ExcelVersionNotSupportException(null);
            }
            catch (ExcelVersionNotSupportException)
            {
                // Rethrown as is, so the caller can tell an unsupported version from a failed
                // start, which the next handler wraps.
                ReleaseComObject(ref xlsApplication);
                throw;
            }
            catch (Exception ex)
            {
                ReleaseComObject(ref xlsApplication);
                throw new ExcelNotInstalledException(ex);
            }
        }

        public WorkBook open(string file_name, bool read_only = false)
        {
            // Arguments follow Workbooks.Open's positional parameters: the file name, then
            // UpdateLinks left at its default, then ReadOnly; Type.Missing keeps Excel's default
            // for each of the remaining twelve.
            WorkBook workbook = new WorkBook(XlsWorkBooks.GetType().InvokeMember("Open", BindingFlags.InvokeMethod, null, XlsWorkBooks,
                new object[] {
                        file_name           //必須
                        ,  Type.Missing
                        ,  read_only
                        , Type.Missing
                        ,Type.Missing
                        ,Type.Missing
                        ,Type.Missing
                        ,Type.Missing
                        ,Type.Missing
                        ,Type.Missing
                        ,Type.Missing
                        ,Type.Missing
                        ,Type.Missing
                        ,Type.Missing
                        ,Type.Missing
                    }));
            // Tracked so that Dispose releases the workbook and its sheets even when the caller
            // doesn't dispose it.
            workbookList.Add(workbook);
            return workbook;
        }

        public void quit()
        {
            XlsApplication.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, XlsApplication, null);
        }
        /// <summary>
        /// Builds a bijective base-26 column name; the decrement before each digit makes 1 map to
        /// "A", 26 to "Z" and 27 to "AA". For column 28 with row 3: 27 % 26 = 1 gives "B", 27 / 26
        /// = 1, then 0 gives "A", so "AB3". Column must be 1 or greater.
        /// </summary>
        private static string getCellAddress(int row, int column)
        {
            string ca = "";
            int ci = column;
            do
            {
                ci--;
                ca = (char)('A' + (ci % 26)) + ca;
                ci /= 26;
            } while (ci > 0);
            ca += row;
            return ca;
        }

        private bool _disposed = false;

        ~ExcelApplication()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Workbooks are disposed before quit so that their sheet and book references are released
        /// first; the finally block releases the collection and the application even if a
        /// workbook's disposal or quit throws.
        /// </summary>
        public virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;
            try
            {
                if (workbookList != null)
                {
                    foreach (WorkBook workbook in workbookList)
                    {
                        workbook.Dispose();
                    }
                    workbookList.Clear();
                }
                // Only a started application is told to quit: quit would start a new one.
                if (xlsApplication != null)
                    quit();
            }
            finally
            {
                ReleaseComObject(ref xlsWorkBooks);

                ReleaseComObject(ref xlsApplication);

                // Set in finally, so the object counts as disposed even after a failure, and a
                // later call from the finalizer returns at once.
                _disposed = true;
            }
        }
    }
}
