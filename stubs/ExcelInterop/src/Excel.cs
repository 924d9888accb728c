// Stand-in for Microsoft.Office.Interop.Excel, the interop of the Excel program, which can't be had here: only the
// members 009's UCSalesCheck export calls. A workbook holds its worksheets' cells in memory; SaveAs writes them to the
// file as an XML Spreadsheet 2003 (SpreadsheetML) workbook, which Excel and LibreOffice open, keeping right alignment.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate
    {
        xlWBATChart = -4109,
        xlWBATExcel4IntlMacroSheet = 4,
        xlWBATExcel4MacroSheet = 3,
        xlWBATWorksheet = -4167
    }

    public enum XlHAlign
    {
        xlHAlignCenter = -4108,
        xlHAlignGeneral = 1,
        xlHAlignLeft = -4131,
        xlHAlignRight = -4152
    }

    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        /// <summary>Ends the session: its workbooks are closed.</summary>
        public void Quit()
        {
            Workbooks.List.Clear();
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        internal readonly List<Workbook> List = new List<Workbook>();

        /// <summary>A new workbook; the worksheet template gives it one sheet.</summary>
        public Workbook Add(object Template)
        {
            var book = new Workbook(this);
            book.Worksheets.List.Add(new Worksheet("Sheet1"));
            List.Add(book);
            return book;
        }
    }

    public class Workbook
    {
        readonly Workbooks _owner;

        internal Workbook(Workbooks owner)
        {
            _owner = owner;
        }

        public Sheets Worksheets { get; } = new Sheets();

        /// <summary>Writes every sheet's cells to Filename as SpreadsheetML; an existing file is replaced.</summary>
        public void SaveAs(object Filename, object FileFormat = null, object Password = null, object WriteResPassword = null, object ReadOnlyRecommended = null,
            object CreateBackup = null, object AccessMode = null, object ConflictResolution = null, object AddToMru = null, object TextCodepage = null,
            object TextVisualLayout = null, object Local = null)
        {
            var xml = new StringBuilder();
            xml.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            xml.AppendLine("<?mso-application progid=\"Excel.Sheet\"?>");
            xml.AppendLine("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">");
            xml.AppendLine(" <Styles><Style ss:ID=\"R\"><Alignment ss:Horizontal=\"Right\"/></Style></Styles>");
            foreach (var sheet in Worksheets.List)
            {
                xml.AppendLine(" <Worksheet ss:Name=\"" + SecurityElement.Escape(sheet.Name) + "\"><Table>");
                foreach (var row in sheet.Values.Keys.GroupBy(k => k.Item1).OrderBy(g => g.Key))
                {
                    xml.Append("  <Row ss:Index=\"" + row.Key + "\">");
                    foreach (var cell in row.OrderBy(k => k.Item2))
                    {
                        var value = sheet.Values[cell];
                        var number = value is int || value is long || value is double || value is decimal;
                        xml.Append("<Cell ss:Index=\"" + cell.Item2 + "\"" + (sheet.RightAligned.Contains(cell) ? " ss:StyleID=\"R\"" : "") + "><Data ss:Type=\""
                            + (number ? "Number" : "String") + "\">" + SecurityElement.Escape(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)) + "</Data></Cell>");
                    }
                    xml.AppendLine("</Row>");
                }
                xml.AppendLine(" </Table></Worksheet>");
            }
            xml.AppendLine("</Workbook>");
            File.WriteAllText(Convert.ToString(Filename), xml.ToString(), new UTF8Encoding(false));
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            _owner.List.Remove(this);
        }
    }

    public class Sheets
    {
        internal readonly List<Worksheet> List = new List<Worksheet>();

        /// <summary>A sheet by its 1-based index.</summary>
        public object this[object Index] => List[Convert.ToInt32(Index) - 1];
    }

    public class Worksheet
    {
        internal readonly Dictionary<Tuple<int, int>, object> Values = new Dictionary<Tuple<int, int>, object>();
        internal readonly HashSet<Tuple<int, int>> RightAligned = new HashSet<Tuple<int, int>>();

        internal Worksheet(string name)
        {
            Name = name;
            Cells = new Range(this, null, null);
        }

        public string Name { get; set; }

        /// <summary>All cells: Cells[row, column] is one cell, and setting it sets its value.</summary>
        public Range Cells { get; }

        /// <summary>The block of cells from Cell1 to Cell2 (two cells of this sheet).</summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            var a = (Range)Cell1;
            var b = (Range)(Cell2 ?? Cell1);
            return new Range(this, Tuple.Create(Math.Min(a.Row, b.Row), Math.Min(a.Column, b.Column)), Tuple.Create(Math.Max(a.Row, b.Row), Math.Max(a.Column, b.Column)));
        }
    }

    public class Range
    {
        readonly Worksheet _sheet;
        readonly Tuple<int, int> _from, _to;

        internal Range(Worksheet sheet, Tuple<int, int> from, Tuple<int, int> to)
        {
            _sheet = sheet;
            _from = from;
            _to = to;
        }

        internal int Row => _from.Item1;

        internal int Column => _from.Item2;

        /// <summary>The cell at RowIndex, ColumnIndex (1-based) of this range; setting it sets the cell's value.</summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                var at = Tuple.Create((_from?.Item1 ?? 1) + Convert.ToInt32(RowIndex) - 1, (_from?.Item2 ?? 1) + Convert.ToInt32(ColumnIndex) - 1);
                return new Range(_sheet, at, at);
            }
            set
            {
                var at = Tuple.Create((_from?.Item1 ?? 1) + Convert.ToInt32(RowIndex) - 1, (_from?.Item2 ?? 1) + Convert.ToInt32(ColumnIndex) - 1);
                if (value == null) _sheet.Values.Remove(at);
                else _sheet.Values[at] = value;
            }
        }

        /// <summary>xlHAlignRight right-aligns every cell of the range; another value takes that away.</summary>
        public object HorizontalAlignment
        {
            set
            {
                for (int r = _from.Item1; r <= _to.Item1; r++)
                    for (int c = _from.Item2; c <= _to.Item2; c++)
                    {
                        if (Equals(value, XlHAlign.xlHAlignRight)) _sheet.RightAligned.Add(Tuple.Create(r, c));
                        else _sheet.RightAligned.Remove(Tuple.Create(r, c));
                    }
            }
        }
    }
}
