namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataImporter
{
    using Jalnotec.Core.Interfaces.Data;

    /// <summary>
    /// What importing or assigning one spreadsheet row came to, and the entity it reached.
    /// </summary>
    public class ImportEntityResult
    {
        public ImportEntityResultType ResultType { get; set; }

        public IBusinessObject Entity { get; set; }
    }
}
