/*
 * Declares a spreadsheet service built on GemBox ExcelFile workbooks. It holds a main workbook and
 * a separate error workbook, with a flag to say whether the error one is used. Its members cover
 * creating or opening a workbook, writing a header and pages of key/value rows, reading columns,
 * row counts and per-row property values, attaching error messages to rows, adding columns,
 * loading a DataTable, and saving to a path or a stream.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using Jalnotec.Core.Interfaces.Dependency;
using GemBox.Spreadsheet;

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
        void WriteRowsToSpreadsheet(IEnumerable<string> columns,IEnumerable<List<KeyValuePair<string, string>>> data, int startingPosition, int numberOfRowsToWrite);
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
        /// The workbook is passed in rather than read from Spreadsheet, so any ExcelFile, such as
        /// the error workbook, can be written to the given stream.
        /// </summary>
        void PopulateStream(string fileType, System.IO.Stream stream, ExcelFile spreadsheet);
    }
}
