// Stand-in for Syncfusion.XlsIO (not served by any registry): only the members the program calls.
// The work is handed on to ClosedXML, so SaveAs writes a real .xlsx holding the cells that were set.
using System;
using ClosedXML.Excel;

namespace Syncfusion.XlsIO
{
    public enum ExcelVersion { Excel2013 }

    public class ExcelEngine : IDisposable
    {
        public IApplication Excel { get; } = new Application();

        public void Dispose() { }
    }

    public interface IApplication
    {
        /// <summary>Accepted; the workbook is always written as .xlsx.</summary>
        ExcelVersion DefaultVersion { get; set; }
        Workbooks Workbooks { get; }
    }

    public interface IWorkbook
    {
        Worksheets Worksheets { get; }
        void SaveAs(string path);
    }

    public interface IWorksheet
    {
        /// <summary>Cells by A1-style address: Range["B2"].</summary>
        Range Range { get; }
    }

    class Application : IApplication
    {
        public ExcelVersion DefaultVersion { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();
    }

    public class Workbooks
    {
        public IWorkbook Create(int sheetCount)
        {
            XLWorkbook book = new XLWorkbook();
            for (int i = 1; i <= sheetCount; i++)
                book.Worksheets.Add("Sheet" + i);
            return new Workbook(book);
        }
    }

    class Workbook : IWorkbook
    {
        readonly XLWorkbook _Book;

        public Workbook(XLWorkbook book) { _Book = book; Worksheets = new Worksheets(book); }

        public Worksheets Worksheets { get; }

        public void SaveAs(string path) { _Book.SaveAs(path); }
    }

    public class Worksheets
    {
        readonly XLWorkbook _Book;

        internal Worksheets(XLWorkbook book) { _Book = book; }

        public IWorksheet this[int index] => new Worksheet(_Book.Worksheet(index + 1));
    }

    class Worksheet : IWorksheet
    {
        public Worksheet(IXLWorksheet sheet) { Range = new Range(sheet); }

        public Range Range { get; }
    }

    public class Range
    {
        readonly IXLWorksheet _Sheet;
        readonly IXLCell _Cell;

        internal Range(IXLWorksheet sheet) { _Sheet = sheet; }

        Range(IXLCell cell) { _Cell = cell; }

        public Range this[string address] => new Range(_Sheet.Cell(address));

        /// <summary>The cell's text, stored as text (no number or date conversion).</summary>
        public string Text
        {
            get { return _Cell.GetString(); }
            set { _Cell.SetValue(value).SetDataType(XLDataType.Text); }
        }
    }
}
