/*
 * Import contract for one entity name at a time, addressed by spreadsheet row number: ImportEntity
 * has a validate-only switch, and assigning to or unassigning from a parent takes the child
 * business object. The job, logger and spreadsheet service are settable properties, the same three
 * values IDataImporterFactory takes.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.WebService.Interfaces;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataImporter;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces
{
    public interface IDataImporter : IDependency
    {
        IntegrationJob IntegrationJob { get; set; }

        IJobLogger JobLogger { get; set; }

        ISpreadsheetService SpreadsheetService { get; set; }

        ImportEntityResult ImportEntity(string entityName, int rowNumber, bool validateOnly);

        ImportEntityResult AssignEntityToParent(string entityName, int rowNumber, IBusinessObject childEntity);

        ImportEntityResult UnassignEntityToParent(string entityName, int rowNumber, IBusinessObject childEntity);

        IEnumerable<string> GetColumnsToSkipValidation();
    }
}
