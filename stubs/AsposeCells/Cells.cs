// Stand-in for Aspose.Cells (paid, not used): only what DataTransfer's Excel exports call (open a template workbook,
// put strings into the cells of a sheet, save it), handed on to NPOI (HSSF for .xls, XSSF for .xlsx).
using System.IO;
using NPOI.SS.UserModel;

namespace Aspose.Cells
{
    public class Workbook
    {
        readonly IWorkbook book;

        public Workbook(string file)
        {
            using (FileStream fs = File.OpenRead(file)) book = WorkbookFactory.Create(fs);
            Worksheets = new WorksheetCollection(book);
        }

        public WorksheetCollection Worksheets { get; }

        public void Save(string file)
        {
            using (FileStream fs = File.Create(file)) book.Write(fs);
        }
    }

    public class WorksheetCollection
    {
        readonly IWorkbook book;
        internal WorksheetCollection(IWorkbook book) { this.book = book; }
        public Worksheet this[int index] => new Worksheet(book.GetSheetAt(index));
    }

    public class Worksheet
    {
        internal Worksheet(ISheet sheet) { Cells = new Cells(sheet); }
        public Cells Cells { get; }
    }

    public class Cells
    {
        readonly ISheet sheet;
        internal Cells(ISheet sheet) { this.sheet = sheet; }

        public Cell this[int row, int column]
        {
            get
            {
                IRow r = sheet.GetRow(row) ?? sheet.CreateRow(row);
                return new Cell(r.GetCell(column) ?? r.CreateCell(column));
            }
        }
    }

    public class Cell
    {
        readonly ICell cell;
        internal Cell(ICell cell) { this.cell = cell; }
        public void PutValue(string value) { cell.SetCellValue(value); }
    }
}
