/*
 * Defines spreadsheet operations over GemBox ExcelFile workbooks for both export and import.
 * Export creates a workbook, writes headers, rows or a DataTable, then saves it to a path or
 * stream. Import opens a file, lists columns, counts records and reads values by row. An
 * ErrorSpreadsheet and a UseErrorSpreadsheet flag sit beside the main Spreadsheet, with
 * AddErrorToRow for per-row messages.
 */
using System.Collections.Generic;
using System.Data;
using GemBox.Spreadsheet;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces
{
    public interface ISpreadsheetService : IDependency
    {
        ExcelFile Spreadsheet { get; set; }

        ExcelFile ErrorSpreadsheet { get; set; }

        bool UseErrorSpreadsheet { get; set; }

        void SaveSpreadsheet(string fileLocation, string fileType = "xlsx");

        void SaveErrorSpreadsheet(string fileLocation, string fileType = "xlsx");

        void Create(string exportObject);

        void WriteHeader(IEnumerable<string> columnHeaders, IEnumerable<string> keys);

        void WriteRowsToSpreadsheet(IEnumerable<List<KeyValuePair<string, string>>> data, int startingPosition, int numberOfRowsToWrite);

        void OpenSpreadsheet(string fileLocation);

        IEnumerable<string> GetColumns();

        int GetRecordCount();

        void AddErrorToRow(int index, string errorMessage);

        string GetPropertyValue(ExcelRow header, ExcelRow data, string propertyName);

        Dictionary<string, string> GetPropertyValues(int rowNumber);

        void AddColumn(string columnName);

        void ConvertDataTableToSpreadsheet(DataTable table);

        void Create(string worksheetName, string fileType);

        /// <summary>
        /// The ExcelFile is passed in rather than read from Spreadsheet, so any workbook,
        /// ErrorSpreadsheet included, can be written to the given stream.
        /// </summary>
        void PopulateStream(string fileType, System.IO.Stream stream, ExcelFile spreadsheet);
    }
}
