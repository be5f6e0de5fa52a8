/*
 * Wraps one GemBox workbook held in Spreadsheet and always works on its first worksheet. Columns
 * are addressed by header text, trimmed and in any case, and writing to a missing name adds a
 * header cell. An export calls Create, optionally WriteHeader, then WriteRowsToSpreadsheet and
 * SaveSpreadsheet. An import calls OpenSpreadsheet, reads with GetColumns, GetRecordCount and
 * GetPropertyValues, marks failures with AddErrorToRow, and ends with SaveErrorSpreadsheet. The
 * workbook and the error-row map live on the instance between calls, so one job's calls must share
 * the same instance.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using GemBox.Spreadsheet;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.StorageProvider;
    using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces;

    /// <summary>
    /// The import's and export's spreadsheet in the system storage: the first worksheet, its first
    /// row the column headers, each further row a record (row number 1 is the first record). A row's
    /// errors go to the "Errors" column: of the main sheet, or, with UseErrorSpreadsheet, of a copy
    /// of the row in the error spreadsheet.
    /// </summary>
    public class SpreadsheetService : ISpreadsheetService, IDependency
    {
        protected const string ErrorsColumn = "Errors";

        protected readonly ISystemStorageProvider SystemStorageProvider;

        /// <summary>The error spreadsheet's row of each row number of the spreadsheet.</summary>
        private readonly Dictionary<int, int> errorRows = new Dictionary<int, int>();

        public SpreadsheetService(ISystemStorageProvider systemStorageProvider)
        {
            this.SystemStorageProvider = systemStorageProvider;
        }

        /// <summary>
        /// Null until Create, OpenSpreadsheet or ConvertDataTableToSpreadsheet sets it; Worksheet
        /// and every reading or writing member depend on it being set.
        /// </summary>
        public ExcelFile Spreadsheet { get; set; }

        /// <summary>
        /// Built on the first error when UseErrorSpreadsheet is on, and reset to null by
        /// OpenSpreadsheet.
        /// </summary>
        public ExcelFile ErrorSpreadsheet { get; set; }

        public bool UseErrorSpreadsheet { get; set; }

        protected ExcelWorksheet Worksheet => this.Spreadsheet.Worksheets[0];

        public virtual void SaveSpreadsheet(string fileLocation, string fileType = "xlsx")
        {
            this.Save(fileLocation, fileType, this.Spreadsheet);
        }

        public virtual void SaveErrorSpreadsheet(string fileLocation, string fileType = "xlsx")
        {
            // Without an error spreadsheet, the main spreadsheet is saved in its place, together
            // with any Errors column added to it.
            this.Save(fileLocation, fileType, this.ErrorSpreadsheet ?? this.Spreadsheet);
        }

        public virtual void Create(string exportObject)
        {
            this.Create(exportObject, "xlsx");
        }

        public virtual void Create(string worksheetName, string fileType)
        {
            this.Spreadsheet = new ExcelFile();
            // A worksheet's name holds at most 31 characters.
            this.Spreadsheet.Worksheets.Add(worksheetName.Length > 31 ? worksheetName.Substring(0, 31) : worksheetName);
        }

        /// <summary>
        /// Writes the headers as the first row, the key columns first.
        /// </summary>
        public virtual void WriteHeader(IEnumerable<string> columnHeaders, IEnumerable<string> keys)
        {
            // Distinct ignores case and keeps the first spelling, so a key also listed as a column
            // appears once, in the keys' place; e.g. keys [Name] and columns [name, Price] give
            // Name, Price.
            var headers = keys.Concat(columnHeaders).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            for (var i = 0; i < headers.Count; i++)
            {
                this.Worksheet.Cells[0, i].Value = headers[i];
            }
        }

        /// <summary>
        /// Writes numberOfRowsToWrite of the rows from startingPosition on below the rows already
        /// written, each value in the column of its name (a name not yet in the header is added).
        /// </summary>
        public virtual void WriteRowsToSpreadsheet(IEnumerable<List<KeyValuePair<string, string>>> data, int startingPosition, int numberOfRowsToWrite)
        {
            // Row 0 is the header, so writing starts at row 1 on an empty sheet and after the last
            // used row otherwise; e.g. a header plus 3 rows gives Rows.Count 4, and the next row
            // goes to index 4.
            var rowIndex = Math.Max(1, this.Worksheet.Rows.Count);
            foreach (var row in data.Skip(startingPosition).Take(numberOfRowsToWrite))
            {
                foreach (var value in row)
                {
                    // With add set, a new key appends a header cell, so rows may bring columns
                    // that the header lacked.
                    this.Worksheet.Cells[rowIndex, this.GetColumnIndex(value.Key, true)].Value = value.Value;
                }

                rowIndex++;
            }
        }

        public virtual void OpenSpreadsheet(string fileLocation)
        {
            using (var stream = this.SystemStorageProvider.GetFile(fileLocation).OpenRead())
            {
                this.Spreadsheet = ExcelFile.Load(stream);
            }

            // A newly opened file starts with no error copy and no mapped rows, so the errors of a
            // previous file cannot carry over.
            this.ErrorSpreadsheet = null;
            this.errorRows.Clear();
        }

        public virtual IEnumerable<string> GetColumns()
        {
            // Blank headers and the Errors column are left out, so an error column written back
            // into an imported file is not read as data.
            return this.Worksheet.Rows[0].Cells.Select(o => ToText(o.Value)).Where(o => !o.IsBlank() && !o.EqualsIgnoreCase(ErrorsColumn)).Select(o => o.Trim()).ToList();
        }

        /// <summary>
        /// The rows below the header, to the last row that holds a value.
        /// </summary>
        public virtual int GetRecordCount()
        {
            // The index of the last row that holds a value equals the number of records below the
            // header. E.g. a header, 3 filled rows and a trailing empty row give 3; a header alone
            // gives 0; an empty sheet gives -1, raised to 0.
            return Math.Max(0, this.Worksheet.Rows.ToList().FindLastIndex(row => row.Cells.Any(o => !ToText(o.Value).IsBlank())));
        }

        public virtual void AddErrorToRow(int index, string errorMessage)
        {
            if (!this.UseErrorSpreadsheet)
            {
                // index is the worksheet row, so record number 1 is row 1; the Errors column is
                // added on its first use.
                var cell = this.Worksheet.Cells[index, this.GetColumnIndex(ErrorsColumn, true)];
                // Later errors of the same row are appended on new lines.
                cell.Value = ToText(cell.Value).IsBlank() ? errorMessage : ToText(cell.Value) + Environment.NewLine + errorMessage;
                return;
            }

            if (this.ErrorSpreadsheet == null)
            {
                this.ErrorSpreadsheet = new ExcelFile();
                // The error sheet takes the main sheet's name and header cells, with Errors
                // appended as its last header cell.
                var header = this.ErrorSpreadsheet.Worksheets.Add(this.Worksheet.Name).Rows[0];
                var columnCount = this.Worksheet.Rows[0].Cells.Count;
                for (var i = 0; i < columnCount; i++)
                {
                    header.Cells[i].Value = this.Worksheet.Rows[0].Cells[i].Value;
                }

                header.Cells[columnCount].Value = ErrorsColumn;
            }

            // The row is copied once; later errors of the same row join its message.
            var errorSheet = this.ErrorSpreadsheet.Worksheets[0];
            // Errors is always the last header cell, so its index is the header's cell count minus
            // one; e.g. 4 source columns put Errors at index 4.
            var errorColumn = errorSheet.Rows[0].Cells.Count - 1;
            var source = this.Worksheet.Rows[index];
            if (!this.errorRows.TryGetValue(index, out var errorRowIndex))
            {
                // The copy goes below the error sheet's last row, and the map lets later errors of
                // the same source row find it.
                errorRowIndex = errorSheet.Rows.Count;
                this.errorRows.Add(index, errorRowIndex);
                // Copies only the columns left of Errors, so a source row longer than the header
                // is cut at the header's width.
                for (var i = 0; i < errorColumn && i < source.Cells.Count; i++)
                {
                    errorSheet.Cells[errorRowIndex, i].Value = source.Cells[i].Value;
                }
            }

            var errorRow = errorSheet.Rows[errorRowIndex];

            var existing = ToText(errorRow.Cells[errorColumn].Value);
            errorRow.Cells[errorColumn].Value = existing.IsBlank() ? errorMessage : existing + Environment.NewLine + errorMessage;
        }

        public virtual string GetPropertyValue(ExcelRow header, ExcelRow data, string propertyName)
        {
            for (var i = 0; i < header.Cells.Count; i++)
            {
                if (ToText(header.Cells[i].Value).Trim().EqualsIgnoreCase(propertyName))
                {
                    // A header beyond the end of the data row's cells reads as null rather than
                    // failing.
                    var value = i < data.Cells.Count ? data.Cells[i].Value : null;
                    return value == null ? null : ToText(value);
                }
            }

            // Null when no header matches the name.
            return null;
        }

        /// <summary>
        /// The row's value of each column, by header (any case); an empty cell gives null.
        /// </summary>
        public virtual Dictionary<string, string> GetPropertyValues(int rowNumber)
        {
            var header = this.Worksheet.Rows[0];
            var data = this.Worksheet.Rows[rowNumber];
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var column in this.GetColumns())
            {
                // With duplicate headers, only the first column's value is kept.
                if (!values.ContainsKey(column))
                {
                    var value = this.GetPropertyValue(header, data, column);
                    // Blank text is stored as null, so an empty cell and a missing value look
                    // alike to callers.
                    values.Add(column, value.IsBlank() ? null : value);
                }
            }

            return values;
        }

        public virtual void AddColumn(string columnName)
        {
            this.GetColumnIndex(columnName, true);
        }

        public virtual void ConvertDataTableToSpreadsheet(DataTable table)
        {
            // A table without a name gets the sheet name Sheet1.
            this.Create(table.TableName.IsBlank() ? "Sheet1" : table.TableName);
            this.WriteHeader(table.Columns.Cast<DataColumn>().Select(o => o.ColumnName), Enumerable.Empty<string>());
            for (var row = 0; row < table.Rows.Count; row++)
            {
                for (var column = 0; column < table.Columns.Count; column++)
                {
                    var value = table.Rows[row][column];
                    // Data starts at row 1 under the header, and a DBNull value becomes an empty
                    // cell.
                    this.Worksheet.Cells[row + 1, column].Value = value == DBNull.Value ? null : value;
                }
            }
        }

        /// <summary>
        /// Writes the spreadsheet to the stream; only "xlsx" is written.
        /// </summary>
        public virtual void PopulateStream(string fileType, Stream stream, ExcelFile spreadsheet)
        {
            if (!fileType.EqualsIgnoreCase("xlsx"))
            {
                throw new NotSupportedException("Spreadsheets are written as xlsx, not " + fileType + ".");
            }

            spreadsheet.Save(stream);
        }

        protected virtual void Save(string fileLocation, string fileType, ExcelFile spreadsheet)
        {
            using (var stream = new MemoryStream())
            {
                this.PopulateStream(fileType, stream, spreadsheet);
                // Rewound so that the storage provider reads the file from its start.
                stream.Position = 0;
                this.SystemStorageProvider.SaveStream(fileLocation, stream, true);
            }
        }

        protected virtual int GetColumnIndex(string columnName, bool add)
        {
            var header = this.Worksheet.Rows[0];
            for (var i = 0; i < header.Cells.Count; i++)
            {
                // Matches trimmed header text in any case, and the first matching column wins.
                if (ToText(header.Cells[i].Value).Trim().EqualsIgnoreCase(columnName))
                {
                    return i;
                }
            }

            // Without add, a missing column gives -1 for the caller to test.
            if (!add)
            {
                return -1;
            }

            // A new column goes after the header's last cell.
            var index = header.Cells.Count;
            header.Cells[index].Value = columnName;
            return index;
        }

        private static string ToText(object value)
        {
            // Invariant culture keeps numbers and dates in one format whatever the server's
            // culture; e.g. 1.5 never becomes "1,5".
            return value == null ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
