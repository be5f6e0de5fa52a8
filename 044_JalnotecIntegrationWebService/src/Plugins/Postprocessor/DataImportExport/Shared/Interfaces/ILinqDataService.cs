/*
 * Reads rows for an object name, query and column list, each row a list of string name/value
 * pairs, or counts them; base URI, user to run as and local time offset are settable.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces
{
    public interface ILinqDataService : IDependency
    {
        string BaseUri { get; set; }

        string UserNameToRunAs { get; set; }

        int UserLocalDateTimeOffset { get; set; }

        IEnumerable<List<KeyValuePair<string, string>>> GetData(
            string objectName,
            string exportQuery,
            IEnumerable<string> exportColumns);

        int GetRecordCount(string objectName, string exportQuery, IEnumerable<string> exportColumns);
    }
}
