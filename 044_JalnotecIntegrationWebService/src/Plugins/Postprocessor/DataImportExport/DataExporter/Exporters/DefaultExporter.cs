/*
 * Reads rows from DataService in batches of 100000, where each row is a list of key/value pairs.
 * For dotted export objects on category paths, it passes the batches through
 * CategoryExporterHelper to add website and category names and to extend the column list.
 * Subclasses override GetData and GetRecordCount and reuse BatchSize, UnitOfWork and
 * EntityDefinitionHelper. DataService must be assigned before either method is called, since both
 * dereference it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataExporter.Helpers;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataExporter.Exporters
{
    [DependencyName("Default")]
    public class DefaultExporter : IDataExporter
    {
        protected const int BatchSize = 100000;

        protected readonly IEntityDefinitionHelper EntityDefinitionHelper;

        public readonly IUnitOfWork UnitOfWork;

        public DefaultExporter(IUnitOfWorkFactory unitOfWorkFactory, IEntityDefinitionHelper entityDefinitionHelper)
        {
            this.EntityDefinitionHelper = entityDefinitionHelper;
            // A single unit of work is taken at construction and shared by every call on this
            // instance and its subclasses.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        public ILinqDataService DataService { get; set; }

        public virtual int GetRecordCount(string exportObject, string exportQuery, List<string> columns)
        {
            return this.DataService.GetRecordCount(exportObject, exportQuery, columns);
        }

        public virtual IEnumerable<List<List<KeyValuePair<string, string>>>> GetData(string exportObject, string exportQuery, List<string> columns)
        {
            var data = this.DataService.GetData(exportObject, exportQuery, columns).Batch(BatchSize).Select(o => o.ToList());

            return GetParentEntityData(exportObject, exportQuery, columns, data);
        }

        protected virtual IEnumerable<List<List<KeyValuePair<string, string>>>> GetParentEntityData(string exportObject, string exportQuery, List<string> columns, IEnumerable<List<List<KeyValuePair<string, string>>>> data)
        {
            var fullObjectPath = exportObject.Split('.').Select(o => o.Trim()).ToList();

            // A path with no dot returns data exactly as given, without materializing it.
            if (fullObjectPath.Count == 1)
            {
                return data;
            }

            // Reuses the sequence when it is already an array and otherwise copies the batches
            // into one, so the helpers edit the lists that are returned.
            var arrayResult = data as List<List<KeyValuePair<string, string>>>[] ?? data.ToArray();

            // Example: "category.x" matches the first test whatever its second segment,
            // "attributeType.categoryAttributeTypes" matches the second, and "attributeType.other"
            // is returned unchanged.
            if (fullObjectPath[0].EqualsIgnoreCase("category") ||
                (fullObjectPath[0].EqualsIgnoreCase("attributeType") && fullObjectPath[1].EqualsIgnoreCase("categoryAttributeTypes")))
            {
                CategoryExporterHelper.AddWebsiteCategoryNameToCategoryData(this.UnitOfWork, arrayResult, fullObjectPath);
                CategoryExporterHelper.AddMissingCategoryColumnsToEachRow(arrayResult, fullObjectPath);
                CategoryExporterHelper.AddWebsiteAndCategoryNamesToColumnList(arrayResult, columns, fullObjectPath);
            }

            return arrayResult;
        }
    }
}
