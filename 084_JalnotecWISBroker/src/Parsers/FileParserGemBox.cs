using System.Data;
using System.IO;
using System.Linq;
using Microsoft.VisualBasic.FileIO;
using Jalnotec.WIS.Broker.WebIntegrationService;

namespace Jalnotec.WIS.Broker.Parsers
{
    /// <summary>
    /// Reads a delimited text file (the connection's Delimiter, else a comma; quoted fields kept
    /// whole). With the step's SkipHeaderRow the first row names the columns, else they are
    /// Column1, Column2, ... The spreadsheet library this parser is named after is commercial and
    /// not served, so spreadsheet files are not read.
    /// </summary>
    public class FileParserGemBox : FileParserBase
    {
        public FileParserGemBox(IntegrationJob integrationJob, JobDefinitionStep jobDefinitionStep) : base(integrationJob, jobDefinitionStep)
        {
        }

        public override DataTable ParseFile(Stream stream, string fileName)
        {
            var delimiter = this.IntegrationJob.JobDefinition.IntegrationConnection?.Delimiter;
            var dataTable = new DataTable(Path.GetFileName(fileName));
            using (var parser = new TextFieldParser(stream) { TextFieldType = FieldType.Delimited, HasFieldsEnclosedInQuotes = true })
            {
                parser.SetDelimiters(string.IsNullOrEmpty(delimiter) ? "," : delimiter);
                var isHeader = this.JobDefinitionStep.SkipHeaderRow;
                while (!parser.EndOfData)
                {
                    var fields = parser.ReadFields() ?? new string[0];
                    if (isHeader)
                    {
                        fields.ToList().ForEach(o => dataTable.Columns.Add(o.Trim()));
                        isHeader = false;
                        continue;
                    }

                    while (dataTable.Columns.Count < fields.Length)
                    {
                        dataTable.Columns.Add();
                    }

                    dataTable.Rows.Add(fields.Cast<object>().ToArray());
                }
            }

            return dataTable;
        }
    }
}
