/*
 * Obsolete contract, replaced by ILinqDataService, for reading, counting, inserting and updating
 * records of a named object type, with the query run as UserNameToRunAs against BaseUri.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces
{
    [Obsolete("This has been replaced by ILinqDataService")]
    public interface IDataService : IDependency
    {
        string BaseUri { get; set; }

        string UserNameToRunAs { get; set; }

        int UserLocalDateTimeOffset { get; set; }

        /// <summary>
        /// Each entity arrives as a list of name and value string pairs, the outer sequence yields
        /// lists of such entities, and GetPropertyValue reads one value from an entity by property
        /// name.
        /// </summary>
        IEnumerable<List<List<KeyValuePair<string, string>>>> GetData(
            string objectName,
            string exportQuery,
            IEnumerable<string> exportColumns);

        int GetRecordCount(string objectName, string exportQuery, IEnumerable<string> exportColumns);

        Task UpdateRecordAsync(string objectName, Guid id, Dictionary<string, string> properties);

        Task InsertRecordAsync(string objectName, Dictionary<string, string> properties);

        string GetPropertyValue(List<KeyValuePair<string, string>> entity, string propertyName);
    }
}
