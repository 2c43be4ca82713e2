// Stand-in for Microsoft Excel, which these machines lack: the objects and members that
// ExcelApplication invokes by name, working on real .xlsx files through ClosedXML.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace Excel
{
    public class Application
    {
        public Workbooks WorkBooks { get; } = new Workbooks();
        public string Version { get { return "16.0"; } }
        public bool DisplayAlerts { get; set; }
        public bool Visible { get; set; }
        public bool ScreenUpdating { get; set; }

        /// <summary>Nothing to close: each workbook lives only as long as its caller holds it.</summary>
        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        /// <summary>Only the file name is used: the file is never written back, so the read-only flag (the third argument) changes nothing.</summary>
        public Workbook Open(string Filename, object p2 = null, object ReadOnly = null, object p4 = null, object p5 = null,
            object p6 = null, object p7 = null, object p8 = null, object p9 = null, object p10 = null,
            object p11 = null, object p12 = null, object p13 = null, object p14 = null, object p15 = null)
        {
            // ClosedXML keeps the stream for SaveAs, so it gets a copy in memory
            return new Workbook(new XLWorkbook(new MemoryStream(File.ReadAllBytes(Filename))));
        }
    }

    public class Workbook
    {
        private readonly XLWorkbook book;

        internal Workbook(XLWorkbook book)
        {
            this.book = book;
        }

        public Sheets WorkSheets { get { return new Sheets(book); } }

        public void SaveCopyAs(string Filename)
        {
            using (var stream = new MemoryStream())
            {
                book.SaveAs(stream);
                File.WriteAllBytes(Filename, stream.ToArray());
            }
        }
    }

    public class Sheets
    {
        private readonly XLWorkbook book;

        internal Sheets(XLWorkbook book)
        {
            this.book = book;
        }

        public int Count { get { return book.Worksheets.Count; } }

        /// <summary>1-based, as in the workbook's tab order.</summary>
        public Worksheet this[int index] { get { return new Worksheet(book.Worksheet(index)); } }
    }

    public class Worksheet
    {
        private readonly IXLWorksheet sheet;

        internal Worksheet(IXLWorksheet sheet)
        {
            this.sheet = sheet;
        }

        public string Name
        {
            get { return sheet.Name; }
            set { sheet.Name = value; }
        }

        public Range Cells { get { return new Range(sheet, 1, 1); } }

        public PageSetup PageSetup { get { return new PageSetup(sheet); } }

        public void Activate()
        {
            sheet.SetTabActive();
        }

        public bool Delete()
        {
            sheet.Delete();
            return true;
        }

        /// <summary>Writes the rows of the print area (the used range where none is set) to standard output.</summary>
        public void PrintPreview()
        {
            var area = sheet.PageSetup.PrintAreas.FirstOrDefault() ?? sheet.RangeUsed();
            if (area == null)
            {
                return;
            }
            foreach (var row in area.Rows())
            {
                Console.WriteLine(string.Join("\t", row.Cells().Select(cell => cell.GetFormattedString())));
            }
        }
    }

    /// <summary>A cell, or the block of cells from (row, column) down to the sheet's end.</summary>
    public class Range
    {
        private const int xlPasteValues = -4163;

        /// <summary>Values taken by Copy, by offset from the copied range's first cell.</summary>
        private static Dictionary<Tuple<int, int>, object> clipboard = new Dictionary<Tuple<int, int>, object>();

        private readonly IXLWorksheet sheet;
        private readonly int row;
        private readonly int column;

        internal Range(IXLWorksheet sheet, int row, int column)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
        }

        public Range this[int row, int column]
        {
            get { return new Range(sheet, this.row + row - 1, this.column + column - 1); }
        }

        public object Value
        {
            get { return sheet.Cell(row, column).Value; }
            set { setCell(sheet.Cell(row, column), value); }
        }

        public void Copy()
        {
            clipboard = sheet.CellsUsed(cell => cell.Address.RowNumber >= row && cell.Address.ColumnNumber >= column)
                             .ToDictionary(cell => Tuple.Create(cell.Address.RowNumber - row, cell.Address.ColumnNumber - column),
                                           cell => cell.Value);
        }

        public void PasteSpecial(int Paste, int Operation, bool SkipBlanks, bool Transpose)
        {
            if (Paste != xlPasteValues)
            {
                throw new NotSupportedException("PasteSpecial " + Paste);
            }
            foreach (var item in clipboard)
            {
                var cell = sheet.Cell(row + item.Key.Item1, column + item.Key.Item2);
                cell.FormulaA1 = null;
                setCell(cell, item.Value);
            }
        }

        private static void setCell(IXLCell cell, object value)
        {
            // 文字列は型を推測せずに文字列のまま
            if (value is string)
            {
                cell.SetValue((string)value);
            }
            else
            {
                cell.Value = value;
            }
        }
    }

    public class PageSetup
    {
        private readonly IXLWorksheet sheet;

        internal PageSetup(IXLWorksheet sheet)
        {
            this.sheet = sheet;
        }

        public string PrintArea
        {
            set
            {
                sheet.PageSetup.PrintAreas.Clear();
                sheet.PageSetup.PrintAreas.Add(value);
            }
        }
    }
}
