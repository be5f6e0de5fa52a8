/*
 * Export contract with a settable data service: given an object name, query and column list, it
 * reports a record count or yields a sequence of row lists, each row a list of string pairs.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces
{
    public interface IDataExporter : IDependency
    {
        ILinqDataService DataService { get; set; }

        int GetRecordCount(string exportObject, string exportQuery, List<string> columns);

        IEnumerable<List<List<KeyValuePair<string, string>>>> GetData(string exportObject, string exportQuery, List<string> columns);
    }
}
