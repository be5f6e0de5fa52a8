/*
 * Builds service URI strings: for export from object name, query, columns and a child skip count
 * defaulting to zero; for import from object name and optional id.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces
{
    public interface IDataUriHelper : IDependency
    {
        string GetServiceUriForExport(string objectName, string query, IEnumerable<string> columns, int childSkip = 0);

        string GetServiceUriForImport(string objectName, Guid? id);
    }
}
