/*
 * Creates, fills and reads .xlsx workbooks through the Open XML SDK. CreateSpreadsheetWorkbook
 * makes a file with one empty sheet. InsertText opens an existing file and calls InsertArry to
 * append every text of a two-dimensional table to the shared string table. It then writes cells
 * into the first worksheet part that point to those strings by index, using the per-cell helper to
 * find or create each row and cell. ReadExcelFileDOM goes the other way: it skips the first row,
 * lines up each row's cells in 18 columns by their references, and turns each row with a value
 * into a PersonnelManagement. The class holds no fields, and each public method opens and closes
 * the document itself.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Documents;
using DataManagement;
using System.Windows;

namespace 数字表决系统.Model.StatisticsReportControls.OpenXMLHelper
{
    /// <summary>
    /// excel导入导出帮助类
    /// </summary>
    public class ExcelHelper
    {
        /// <summary> 
        /// Creates a new workbook with a worksheet 
        /// </summary> 
        /// <param name="filepath">the full path for the new workbook</param> 
        /// 
        public static void CreateSpreadsheetWorkbook(string filepath)
        {
            // Create a spreadsheet document by supplying the filepath.  
            SpreadsheetDocument spreadsheetDocument = SpreadsheetDocument.Create(filepath, SpreadsheetDocumentType.Workbook);
            // Add a WorkbookPart to the document. 
            WorkbookPart workbookpart = spreadsheetDocument.AddWorkbookPart();
            // The Workbook root has to be set before the Sheets element is appended below, because
            // that AppendChild call goes through WorkbookPart.Workbook.
            workbookpart.Workbook = new Workbook();
            // Add a WorksheetPart to the WorkbookPart. 
            WorksheetPart worksheetPart = workbookpart.AddNewPart<WorksheetPart>();
            // The worksheet starts with an empty SheetData element, which the cell helpers and
            // ReadExcelFileDOM fetch with GetFirstChild or Elements and then work on.
            worksheetPart.Worksheet = new Worksheet(new SheetData());
            // Add Sheets to the Workbook. 
            Sheets sheets = spreadsheetDocument.WorkbookPart.Workbook.AppendChild<Sheets>(new Sheets());

            // Append a new worksheet and associate it with the workbook. 
            Sheet sheet = new Sheet()
            {
                Id = spreadsheetDocument.WorkbookPart.GetIdOfPart(worksheetPart),
                SheetId = 1,
                Name = "Sheet1"
            };
            // The Sheet entry ties the tab name to the worksheet part through the relationship id;
            // InsertWorksheet later takes the highest SheetId in this list and adds one.
            sheets.Append(sheet);
            // Save the new worksheet. 
            workbookpart.Workbook.Save();
            // Close the document. 
            spreadsheetDocument.Close();
        }

        /// <summary> 
        /// Writes a table of text into the first worksheet of the workbook. 
        /// </summary> 
        /// <param name="docName">The name of the Excel file.</param> 
        /// <param name="strs">The text to write, by row and column.</param> 
        /// <param name="ABC">The column names for the columns of the table.</param> 
        public static void InsertText(string docName, string[,] strs,string[] ABC)
        {
            // Open the document for editing.
            using (SpreadsheetDocument spreadSheet = SpreadsheetDocument.Open(docName, true))
            {
                SharedStringTablePart shareStringPart;
                // Reuses the workbook's first shared string part if there is one; otherwise an
                // empty part is added, and InsertArry gives it a new table.
                if (spreadSheet.WorkbookPart.GetPartsOfType<SharedStringTablePart>().Count() > 0)
                {
                    shareStringPart = spreadSheet.WorkbookPart.GetPartsOfType<SharedStringTablePart>().First();
                }
                else
                {
                    shareStringPart = spreadSheet.WorkbookPart.AddNewPart<SharedStringTablePart>();
                }

                // Insert the text into the SharedStringTablePart.
                //插入开始
                InsertArry(strs, shareStringPart);
                //插入结束

                // Insert the cells into the first worksheet.
                WorksheetPart worksheetPart = spreadSheet.WorkbookPart.WorksheetParts.First();
                // The cells written here hold only indices into the shared string table, so this
                // call has to come after InsertArry has appended the texts.
                InsertCellInWorksheet(ABC, strs, worksheetPart);

                // Save the new worksheet.
                worksheetPart.Worksheet.Save();
            }
        }
        /// <summary>
        /// Writes one shared-string cell for every element of strs, in the same row-major order as
        /// InsertArry. Array row i goes to sheet row i + 1 and array column j to the column named
        /// abd[j], so abd needs at least as many entries as strs has columns, or abd[j] throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static void InsertCellInWorksheet(string[] abd, string[,] strs, WorksheetPart worksheetPart)
        {
            Worksheet worksheet = worksheetPart.Worksheet;
            SheetData sheetData = worksheet.GetFirstChild<SheetData>();

            // k counts the cells written so far, which is also the position of the matching text
            // in the order InsertArry appended them.
            int k = 0;
            // GetUpperBound(0) + 1 is the row count of the zero-based array; an array with no rows
            // writes no cells.
            for (uint i = 0; i < strs.GetUpperBound(0) + 1; i++)
            {
                for (uint j = 0; j < strs.GetUpperBound(1) + 1; j++)
                {
                    // Excel rows are 1-based, hence i + 1. Example: strs[1, 2] with abd[2] = "C"
                    // goes to cell C2.
                    Cell cell = InsertCellInWorksheet(abd[j], (i + 1), worksheetPart);

                    // Index k names the k-th text counted from the start of the table, so the cell
                    // shows its own text when the table held no items before InsertArry ran.
                    // Example: in a 2 by 3 array, strs[1, 1] gets k = 1 * 3 + 1 = 4, the fifth
                    // text appended.
                    cell.CellValue = new CellValue((k).ToString());
                    // Without the SharedString type the index would be shown as a plain number
                    // instead of being looked up in the table.
                    cell.DataType = new EnumValue<CellValues>(CellValues.SharedString);
                    k++;
                }
            }

            // Save the worksheet.
            worksheet.Save();
        }

        /// <summary>
        /// Returns the shared string index for text, reusing an existing item with the same
        /// InnerText instead of adding a second one.
        /// </summary>
        private static int InsertSharedStringItem(string text, SharedStringTablePart shareStringPart)
        {
            // If the part does not contain a SharedStringTable, create one.
            if (shareStringPart.SharedStringTable == null)
            {
                shareStringPart.SharedStringTable = new SharedStringTable();
            }

            // i holds the position of the item being checked, so after a full loop it equals the
            // item count, which is the index the appended item receives.
            int i = 0;

            // Iterate through all the items in the SharedStringTable. If the text already exists, return its index.
            foreach (SharedStringItem item in shareStringPart.SharedStringTable.Elements<SharedStringItem>())
            {
                // The match is exact and case-sensitive on the item's whole text, and the first
                // matching item wins.
                if (item.InnerText == text)
                {
                    return i;
                }

                i++;
            }

            // The text does not exist in the part. Create the SharedStringItem and return its index.
            shareStringPart.SharedStringTable.AppendChild(new SharedStringItem(new DocumentFormat.OpenXml.Spreadsheet.Text(text)));
            shareStringPart.SharedStringTable.Save();

            // Example: with items at 0, 1 and 2 and no match, the loop ends with i = 3, which is
            // where the new item was appended.
            return i;
        }

        /// <summary>
        /// Appends every element of strs as its own item, row by row, without looking for equal
        /// texts, so repeated values get separate items and the indices InsertCellInWorksheet
        /// writes can go up by one per cell.
        /// </summary>
        private static void InsertArry(string[,] strs, SharedStringTablePart shareStringPart)
        {
            // If the part does not contain a SharedStringTable, create one.
            if (shareStringPart.SharedStringTable == null)
            {
                shareStringPart.SharedStringTable = new SharedStringTable();
            }
            // Append every text of the table as a SharedStringItem, row by row.
            for (int j = 0; j < strs.GetUpperBound(0) + 1; j++)
            {
                for (int i = 0; i < strs.GetUpperBound(1) + 1; i++)
                {
                    // Here j walks rows and i walks columns, the reverse of the names in
                    // InsertCellInWorksheet, but the order is the same: strs[0, 0], strs[0, 1] and
                    // so on.
                    shareStringPart.SharedStringTable.AppendChild(new SharedStringItem(new DocumentFormat.OpenXml.Spreadsheet.Text(strs[j, i])));
                }
            }
            // The table is saved once, after all the texts are appended.
            shareStringPart.SharedStringTable.Save();
        }

        /// <summary>
        /// Adds an empty worksheet part, registers it in the workbook's Sheets list and returns it.
        /// The workbook must already have a Sheets element, like the one CreateSpreadsheetWorkbook
        /// makes, because GetFirstChild gives null when there is none.
        /// </summary>
        private static WorksheetPart InsertWorksheet(WorkbookPart workbookPart)
        {
            // Add a new worksheet part to the workbook.
            WorksheetPart newWorksheetPart = workbookPart.AddNewPart<WorksheetPart>();
            newWorksheetPart.Worksheet = new Worksheet(new SheetData());
            newWorksheetPart.Worksheet.Save();

            Sheets sheets = workbookPart.Workbook.GetFirstChild<Sheets>();
            // The relationship id links the Sheet entry to the new part and is only valid among
            // the parts of this workbookPart.
            string relationshipId = workbookPart.GetIdOfPart(newWorksheetPart);

            // Get a unique ID for the new sheet.
            uint sheetId = 1;
            // Taking the highest SheetId plus one gives an id that no current sheet uses, even
            // when there are gaps. Example: sheets with ids 1 and 3 give 4.
            if (sheets.Elements<Sheet>().Count() > 0)
            {
                sheetId = sheets.Elements<Sheet>().Select(s => s.SheetId.Value).Max() + 1;
            }

            // Example: id 4 gives the name "Sheet4".
            string sheetName = "Sheet" + sheetId;

            // Append the new worksheet and associate it with the workbook.
            Sheet sheet = new Sheet() { Id = relationshipId, SheetId = sheetId, Name = sheetName };
            sheets.Append(sheet);
            // Saving the workbook writes the new Sheet entry; the worksheet part itself was saved
            // above.
            workbookPart.Workbook.Save();

            return newWorksheetPart;
        }

        // Given a column name, a row index, and a WorksheetPart, inserts a cell into the worksheet. 
        // If the cell already exists, returns it. 
        private static Cell InsertCellInWorksheet(string columnName, uint rowIndex, WorksheetPart worksheetPart)
        {
            Worksheet worksheet = worksheetPart.Worksheet;
            SheetData sheetData = worksheet.GetFirstChild<SheetData>();
            // Example: column "B" and row 3 give the reference "B3".
            string cellReference = columnName + rowIndex;

            // If the worksheet does not contain a row with the specified row index, insert one.
            Row row;
            // Rows are matched by their RowIndex attribute, not by their position in SheetData.
            if (sheetData.Elements<Row>().Where(r => r.RowIndex == rowIndex).Count() != 0)
            {
                row = sheetData.Elements<Row>().Where(r => r.RowIndex == rowIndex).First();
            }
            else
            {
                row = new Row() { RowIndex = rowIndex };
                // A new row goes at the end of SheetData, so rows stay in ascending order only
                // when callers ask for ascending row numbers, as the outer loop of
                // InsertCellInWorksheet does on a sheet with no rows.
                sheetData.Append(row);
            }

            // If there is not a cell with the specified column name, insert one.  
            if (row.Elements<Cell>().Where(c => c.CellReference.Value == columnName + rowIndex).Count() > 0)
            {
                // An existing cell is returned as it is; the caller sets its value and type
                // afterwards.
                return row.Elements<Cell>().Where(c => c.CellReference.Value == cellReference).First();
            }
            else
            {
                // Cells must be in sequential order according to CellReference. Determine where to insert the new cell.
                Cell refCell = null;
                // Finds the first cell whose reference sorts after the new one, comparing them as
                // strings without regard to case. Example: in a row holding A2 and C2, inserting
                // B2 stops at C2.
                foreach (Cell cell in row.Elements<Cell>())
                {
                    if (string.Compare(cell.CellReference.Value, cellReference, true) > 0)
                    {
                        refCell = cell;
                        break;
                    }
                }

                Cell newCell = new Cell() { CellReference = cellReference };
                // When no later cell was found, refCell is null and InsertBefore puts the new cell
                // at the end of the row.
                row.InsertBefore(newCell, refCell);

                return newCell;
            }
        }

        // 取得Excel内容
        public static List<PersonnelManagement> ReadExcelFileDOM(string fileName)
        {
            // Builds one PersonnelManagement per data row, reading columns A to R into eighteen
            // string fields in that order; a cell with no value gives an empty string.
            List<PersonnelManagement> data_List = new List<PersonnelManagement>();
            // The file is opened read-only and is closed when the using block ends, also when an
            // exception is thrown.
            using (SpreadsheetDocument spreadSheetDocument = SpreadsheetDocument.Open(fileName, false))
            {
                WorkbookPart workbookPart = spreadSheetDocument.WorkbookPart;
                // The sheet is taken from the package's worksheet parts; it is not looked up by
                // name or by its place in the Sheets list.
                WorksheetPart worksheetPart = workbookPart.WorksheetParts.First();
                SheetData sheetData = worksheetPart.Worksheet.Elements<SheetData>().First();

                #region 获取工作表数据
                // The shared texts are copied once into SSs, so each cell's index can be resolved
                // with an array lookup.
                SharedStringTablePart shareString;
                if (spreadSheetDocument.WorkbookPart.GetPartsOfType<SharedStringTablePart>().Count() > 0)
                {
                    shareString = spreadSheetDocument.WorkbookPart.GetPartsOfType<SharedStringTablePart>().First();
                }
                else
                {
                    shareString = spreadSheetDocument.WorkbookPart.AddNewPart<SharedStringTablePart>();
                }
                int SSSum = shareString.SharedStringTable.Elements<SharedStringItem>().Count();
                // SSs[n] is the text that a shared-string cell with value n shows; InnerText joins
                // the text of all child elements, so rich-text items come back as plain text.
                SharedStringItem[] SSs = shareString.SharedStringTable.Elements<SharedStringItem>().ToArray();
                #endregion

                // RowCount starts at 1, so the first Row element in SheetData is treated as the
                // header and never read, whatever its RowIndex.
                for (int RowCount = 1; RowCount < sheetData.Elements<Row>().Count(); RowCount++)
                {
                    PersonnelManagement personnel = new PersonnelManagement();
                    Row row = sheetData.Elements<Row>().ElementAt(RowCount);
                    // Excel stores no element for an empty cell, so the cells are placed by their
                    // CellReference column into 18 slots, and missing ones become empty cells.
                    Cell[] cells = new Cell[18];
                    // pos is the column after the last cell seen and is used as the column of a
                    // cell that has no CellReference.
                    int pos = 0;
                    foreach (Cell c in row.Elements<Cell>())
                    {
                        // Example: a row holding A5, B5 and D5 fills slots 0, 1 and 3 and leaves
                        // slot 2 null; a following cell with no reference would go to slot 4.
                        int col = c.CellReference == null ? pos : ColumnIndex(c.CellReference.Value);
                        // Cells past column R, and references with no leading letters (index -1),
                        // are dropped; a later cell in the same column overwrites the earlier one.
                        if (col >= 0 && col < 18)
                            cells[col] = c;
                        pos = col + 1;
                    }
                    // Rows with no value in any of the 18 columns are skipped.
                    if (cells.All(c => c == null || c.CellValue == null))
                    {
                        continue;
                    }
                    // The slots are copied into a new Row of exactly 18 cells, so ElementAt(0) to
                    // ElementAt(17) below always find a cell, and gaps become new Cells with no
                    // value. Cells are cloned because an element still attached to the sheet's row
                    // cannot be appended to another parent.
                    Row filled = new Row();
                    foreach (Cell c in cells)
                    {
                        filled.Append(c != null ? (Cell)c.CloneNode(true) : new Cell());
                    }
                    row = filled;
                    // Field n is the cell of column n.
                    Cell cell = row.Elements<Cell>().ElementAt(0);
                    // A cell with no CellValue, such as a gap filled above or an inline-string
                    // cell, which keeps its text outside CellValue, gives an empty string.
                    if(cell.CellValue == null)
                        personnel.Numbering = "";
                    else
                    {
                        // For a shared-string cell the value is an index into SSs; any other type
                        // gives the stored text as it is. Example: a shared-string cell holding
                        // "7" gives SSs[7].InnerText, while a number cell holding 42 gives "42",
                        // and a date gives its serial number.
                        if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString)
                        {
                            personnel.Numbering = SSs[Int32.Parse(cell.CellValue.Text)].InnerText;
                        }
                        else
                            personnel.Numbering = cell.CellValue.Text;
                    }

                    // Column B, slot 1, read the same way as column A.
                    cell = row.Elements<Cell>().ElementAt(1);
                    if(cell.CellValue == null)
                        personnel.Name = "";
                    else
                    {
                        if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString)
                        {
                            personnel.Name = SSs[Int32.Parse(cell.CellValue.Text)].InnerText;
                        }
                        else
                            personnel.Name = cell.CellValue.Text;
                    }

                    // Column C. Every field below follows the same three cases: no value,
                    // shared-string index, or stored text.
                    cell = row.Elements<Cell>().ElementAt(2);
                    if(cell.CellValue == null)
                        personnel.Gender = "";
                    else
                    {
                        if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString)
                        {
                            personnel.Gender = SSs[Int32.Parse(cell.CellValue.Text)].InnerText;
                        }
                        else
                            personnel.Gender = cell.CellValue.Text;
                    }

                    cell = row.Elements<Cell>().ElementAt(3);
                    if(cell.CellValue == null)
                        personnel.TheDelegation = "";
                    else
                    {
                        if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString)
                        {
                            personnel.TheDelegation = SSs[Int32.Parse(cell.CellValue.Text)].InnerText;
                        }
                        else
                            personnel.TheDelegation = cell.CellValue.Text;
                    }

                    cell = row.Elements<Cell>().ElementAt(4);
                    if(cell.CellValue == null)
                        personnel.Peoples = "";
                    else
                    {
                        if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString)
                        {
                            personnel.Peoples = SSs[Int32.Parse(cell.CellValue.Text)].InnerText;
                        }
                        else
                            personnel.Peoples = cell.CellValue.Text;
                    }

                    cell = row.Elements<Cell>().ElementAt(5);
                    if(cell.CellValue == null)
                        personnel.Language = "";
                    else
                    {
                        if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString)
                        {
                            personnel.Language = SSs[Int32.Parse(cell.CellValue.Text)].InnerText;
                        }
                        else
                            personnel.Language = cell.CellValue.Text;
                    }

                    // Column G. A seat number typed as a number comes back as the digits stored in
                    // the cell, for example "12".
                    cell = row.Elements<Cell>().ElementAt(6);
                    if(cell.CellValue == null)
                        personnel.SeatNumber = "";
                    else
                    {
                        if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString)
                        {
                            personnel.SeatNumber = SSs[Int32.Parse(cell.CellValue.Text)].InnerText;
                        }
                        else
                            personnel.SeatNumber = cell.CellValue.Text;
                    }

                    cell = row.Elements<Cell>().ElementAt(7);
                    if(cell.CellValue == null)
                        personnel.Zone = "";
                    else
                    {
                        if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString)
                        {
                            personnel.Zone = SSs[Int32.Parse(cell.CellValue.Text)].InnerText;
                        }
                        else
                            personnel.Zone = cell.CellValue.Text;
                    }

                    cell = row.Elements<Cell>().ElementAt(8);
                    if(cell.CellValue == null)
                        personnel.Row = "";
                    else
                    {
                        if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString)
                        {
                            personnel.Row = SSs[Int32.Parse(cell.CellValue.Text)].InnerText;
                        }
                        else
                            personnel.Row = cell.CellValue.Text;
                    }

                    cell = row.Elements<Cell>().ElementAt(9);
                    if(cell.CellValue == null)
                        personnel.Column = "";
                    else
                    {
                        if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString)
                        {
                            personnel.Column = SSs[Int32.Parse(cell.CellValue.Text)].InnerText;
                        }
                        else
                            personnel.Column = cell.CellValue.Text;
                    }

                    cell = row.Elements<Cell>().ElementAt(10);
                    if(cell.CellValue == null)
                        personnel.Unit = "";
                    else
                    {
                        if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString)
                        {
                            personnel.Unit = SSs[Int32.Parse(cell.CellValue.Text)].InnerText;
                        }
                        else
                            personnel.Unit = cell.CellValue.Text;
                    }

                    cell = row.Elements<Cell>().ElementAt(11);
                    if(cell.CellValue == null)
                        personnel.Department = "";
                    else
                    {
                        if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString)
                        {
                            personnel.Department = SSs[Int32.Parse(cell.CellValue.Text)].InnerText;
                        }
                        else
                            personnel.Department = cell.CellValue.Text;
                    }

                    cell = row.Elements<Cell>().ElementAt(12);
                    if(cell.CellValue == null)
                        personnel.Position = "";
                    else
                    {
                        if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString)
                        {
                            personnel.Position = SSs[Int32.Parse(cell.CellValue.Text)].InnerText;
                        }
                        else
                            personnel.Position = cell.CellValue.Text;
                    }

                    // Column N; this field, like the others, is always assigned a string and never
                    // left null.
                    cell = row.Elements<Cell>().ElementAt(13);
                    if(cell.CellValue == null)
                        personnel.Telephone = "";
                    else
                    {
                        if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString)
                        {
                            personnel.Telephone = SSs[Int32.Parse(cell.CellValue.Text)].InnerText;
                        }
                        else
                            personnel.Telephone = cell.CellValue.Text;
                    }

                    cell = row.Elements<Cell>().ElementAt(14);
                    if(cell.CellValue == null)
                        personnel.Email = "";
                    else
                    {
                        if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString)
                        {
                            personnel.Email = SSs[Int32.Parse(cell.CellValue.Text)].InnerText;
                        }
                        else
                            personnel.Email = cell.CellValue.Text;
                    }

                    // Column P, slot 15.
                    cell = row.Elements<Cell>().ElementAt(15);
                    if(cell.CellValue == null)
                        personnel.Numbering_1 = "";
                    else
                    {
                        if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString)
                        {
                            personnel.Numbering_1 = SSs[Int32.Parse(cell.CellValue.Text)].InnerText;
                        }
                        else
                            personnel.Numbering_1 = cell.CellValue.Text;
                    }

                    cell = row.Elements<Cell>().ElementAt(16);
                    if (cell.CellValue == null)
                        personnel.Address = "";
                    else
                    {
                        if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString)
                        {
                            personnel.Address = SSs[Int32.Parse(cell.CellValue.Text)].InnerText;
                        }
                        else
                            personnel.Address = cell.CellValue.Text;
                    }

                    // Column R, slot 17, is the last slot; anything in column S or later was
                    // dropped when the slots were filled.
                    cell = row.Elements<Cell>().ElementAt(17);
                    if(cell.CellValue == null)
                        personnel.Postcode = "";
                    else
                    {
                        if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString)
                        {
                            personnel.Postcode = SSs[Int32.Parse(cell.CellValue.Text)].InnerText;
                        }
                        else
                            personnel.Postcode = cell.CellValue.Text;
                    }
                    // Rows with at least one value reach the list. An empty sheet or a sheet with
                    // only a header returns an empty list.
                    data_List.Add(personnel);
                }

            }
            // The list keeps the order of the Row elements in SheetData.
            return data_List;
        }

        /// <summary>
        /// Turns the leading letters of a cell reference into a zero-based column index by reading
        /// them as a base-26 number with digits A = 1 to Z = 26; letter case does not matter.
        /// </summary>
        private static int ColumnIndex(string cellReference)
        {
            int index = 0;
            foreach (char ch in cellReference)
            {
                // Scanning stops at the first character that is not a letter, so the row digits
                // never count.
                if (!char.IsLetter(ch))
                    break;
                // Example: "AB12" gives A: 0 * 26 + 1 = 1, then B: 1 * 26 + 2 = 28, then stops at
                // '1'.
                index = index * 26 + (char.ToUpperInvariant(ch) - 'A' + 1);
            }
            // Subtracting one makes A map to 0, so "AB12" returns 27, and a reference with no
            // leading letters returns -1.
            return index - 1;
        }

    }
}
