/*
 * Imports wish lists, filling in two defaults per spreadsheet row before the base importer uses
 * the values. IsGlobal becomes "1" and ShareOption becomes "AllCustomerUsers" when the column is
 * missing or blank.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Interfaces;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataImporter.Importers;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces;

namespace Jalnotec.Integration.WebService.Plugins.Postprocessor.DataImportExport.DataImporter.Importers
{
    [DependencyName("WishList")]
    public class WishListImporter : DefaultImporter
    {
        public WishListImporter(
            IUnitOfWorkFactory unitOfWorkFactory,
            IEntityDefinitionHelper entityDefinitionHelper,
            IEntityValidator entityValidator,
            IDataContentHelper dataContentHelper) : base(
            unitOfWorkFactory,
            entityDefinitionHelper,
            entityValidator,
            dataContentHelper)
        {
        }

        protected override Dictionary<string, string> GetSpreadsheetProperties(string entityName, int rowNumber)
        {
            // The base properties are read first, so the defaults only fill gaps. A supplied
            // IsGlobal of "0" stays "0", while a missing or blank value becomes "1".
            var spreadsheetProperties = base.GetSpreadsheetProperties(entityName, rowNumber);

            // Set the IsGlobal property to true, if the value was not provided.
            spreadsheetProperties["IsGlobal"] = spreadsheetProperties.ContainsKey("IsGlobal") && spreadsheetProperties["IsGlobal"].IsNotBlank()
                ? spreadsheetProperties["IsGlobal"]
                : "1";

            // Set the ShareOption property to AllCustomerUsers, if the value was not provided.
            spreadsheetProperties["ShareOption"] = spreadsheetProperties.ContainsKey("ShareOption") && spreadsheetProperties["ShareOption"].IsNotBlank()
                ? spreadsheetProperties["ShareOption"]
                : "AllCustomerUsers";

            // Assigning through the indexer adds a key that was absent, so the returned dictionary
            // always holds both IsGlobal and ShareOption.
            return spreadsheetProperties;
        }
    }
}
