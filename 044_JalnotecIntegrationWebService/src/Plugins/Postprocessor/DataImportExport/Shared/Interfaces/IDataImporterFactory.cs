/*
 * Resolves an IDataImporter by name, passing in the job, logger and spreadsheet service that
 * IDataImporter exposes as settable properties; marked ISingletonLifetime like the exporter
 * factory.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.WebService.Interfaces;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces
{
    public interface IDataImporterFactory : ISingletonLifetime, IDependency
    {
        IDataImporter GetDataImporter(
            string importerName,
            IntegrationJob integrationJob,
            IJobLogger jobLogger,
            ISpreadsheetService spreadsheetService);
    }
}
