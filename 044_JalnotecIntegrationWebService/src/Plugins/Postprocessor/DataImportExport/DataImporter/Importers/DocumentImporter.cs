/*
 * Imports documents that belong to either a product or a category. GetProperties resolves the
 * parent from the row's Product-prefixed or Category-prefixed columns into parentId and
 * parentTable. It then strips those columns from the caller's dictionary before handing the rest
 * to the base importer. If no exception occurs, the result always holds Id and parentId, possibly
 * null, to match the key Id, parentId, name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Interfaces;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataImporter.Helpers;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataImporter.Importers
{
    [DependencyName("Document")]
    public class DocumentImporter : DefaultImporter
    {
        public DocumentImporter(IUnitOfWorkFactory unitOfWorkFactory, IEntityDefinitionHelper entityDefinitionHelper, IEntityValidator entityValidator, IDataContentHelper dataContentHelper)
            : base(unitOfWorkFactory, entityDefinitionHelper, entityValidator, dataContentHelper)
        {
        }

        /// <summary>
        /// The same key is used for every entity name, so equal names under different parents stay
        /// separate records.
        /// </summary>
        protected override IEnumerable<string> GetPrimaryKeyColumns(string entityName)
        {
            return new List<string> { "Id", "parentId", "name" };
        }

        protected override Dictionary<string, string> GetProperties(string entityName, Dictionary<string, string> spreadsheetProperties)
        {
            var resultProperties = new Dictionary<string, string>();
            var productProperties = this.GetProductProperties(entityName, spreadsheetProperties);
            var categoryProperties = this.GetCategoryProperties(entityName, spreadsheetProperties);

            foreach (var productProperty in productProperties)
            {
                resultProperties.Add(productProperty.Key, productProperty.Value);
            }

            // Both results are added to one dictionary, so a row with both Product and Category
            // columns throws ArgumentException when the second parentId is added.
            foreach (var categoryProperty in categoryProperties)
            {
                resultProperties.Add(categoryProperty.Key, categoryProperty.Value);
            }

            // The parent columns are removed from the caller's own dictionary before the base
            // call, so the base importer never maps them as document fields.
            var parentPropertiesToRemove = spreadsheetProperties.Where(o => o.Key.StartsWith("Product", StringComparison.OrdinalIgnoreCase) || o.Key.StartsWith("Category", StringComparison.OrdinalIgnoreCase)).ToArray();

            this.RemovePropertiesFromCollection(parentPropertiesToRemove, spreadsheetProperties);

            foreach (var property in base.GetProperties(entityName, spreadsheetProperties))
            {
                resultProperties.Add(property.Key, property.Value);
            }

            // Key columns missing because no parent or Id column supplied them are added as null,
            // so every successful result carries both.
            if (!resultProperties.ContainsKey("Id"))
            {
                resultProperties.Add("Id", null);
            }
            
            if (!resultProperties.ContainsKey("parentId"))
            {
                resultProperties.Add("parentId", null);
            }

            return resultProperties;
        }

        /// <summary>
        /// Collects the values of all Product-prefixed columns in dictionary order and looks up one
        /// Product from them; for example, a single Product column holding P-1 passes {P-1} to
        /// GetRecord. With no such columns the result is empty. With columns but no match, a
        /// DataException listing the values is thrown.
        /// </summary>
        protected virtual Dictionary<string, string> GetProductProperties(string entityName, Dictionary<string, string> spreadsheetProperties)
        {
            var properties = new Dictionary<string, string>();
            var productValues = spreadsheetProperties.Where(o => o.Key.StartsWith("Product", StringComparison.OrdinalIgnoreCase)).Select(o => o.Value).Cast<object>().ToArray();
            if (productValues.Any())
            {
                var product = this.GetRecord(typeof(Product), productValues);
                if (product == null)
                {
                    throw new DataException($"Product with value {string.Join(",", productValues)} was not found.");
                }

                properties.Add("parentId", product.Id.ToString());
                properties.Add("parentTable", "Product");
            }

            return properties;
        }

        /// <summary>
        /// Only the presence of Category-prefixed columns is checked here. The lookup itself is
        /// delegated to CategoryImporterHelper with the whole row, and its value is stored as
        /// parentId unchanged. A blank value throws DataException.
        /// </summary>
        protected virtual Dictionary<string, string> GetCategoryProperties(string entityName, Dictionary<string, string> spreadsheetProperties)
        {
            var properties = new Dictionary<string, string>();
            var categoryValues = spreadsheetProperties.Where(o => o.Key.StartsWith("Category", StringComparison.OrdinalIgnoreCase)).Select(o => o.Value).ToArray();
            if (!categoryValues.Any())
            {
                return properties;
            }

            var categoryProperty = CategoryImporterHelper.GetCategoryProperty(this.UnitOfWork, entityName, spreadsheetProperties);
            if (categoryProperty.Value.IsBlank())
            {
                throw new DataException($"Category with value {string.Join(",", categoryValues)} was not found.");
            }

            properties.Add("parentId", categoryProperty.Value);
            properties.Add("parentTable", "Category");
            return properties;
        }

        /// <summary>
        /// Left empty so nothing is removed through this hook; GetProperties removes the Product
        /// and Category columns itself.
        /// </summary>
        protected override void RemoveParentSpreadsheetProperties(string entityName, Dictionary<string, string> spreadsheetValues)
        {
        }
    }
}
