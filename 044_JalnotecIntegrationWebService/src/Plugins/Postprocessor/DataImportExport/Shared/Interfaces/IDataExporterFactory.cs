/*
 * Returns an IDataExporter chosen by name, taking the ILinqDataService to use; also marked
 * ISingletonLifetime.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces
{
    public interface IDataExporterFactory : ISingletonLifetime, IDependency
    {
        IDataExporter GetDataExporter(string exporterName, ILinqDataService dataService);
    }
}
