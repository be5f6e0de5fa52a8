/*
 * ProcessContent takes spreadsheet values keyed by string with a stored business object and a unit
 * of work, ignoreBlankFields defaulting to false; GetContentProperties reduces such values to one
 * pair.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces
{
    public interface IDataContentHelper : IDependency
    {
        void ProcessContent(Dictionary<string, string> spreadsheetValues, IBusinessObject storedEntity, IUnitOfWork unitOfWork, bool ignoreBlankFields = false);

        KeyValuePair<string, string> GetContentProperties(Dictionary<string, string> spreadsheetProperties, IUnitOfWork unitOfWork);
    }
}
