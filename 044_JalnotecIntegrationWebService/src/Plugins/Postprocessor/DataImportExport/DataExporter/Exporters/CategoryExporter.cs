/*
 * Exports category data in batches. For a true many-to-many path it adds an id column for the
 * query and removes it afterwards. When parent is requested, CategoryExporterHelper adds website
 * and category names to the rows and updates the column list to match.
 */
using System.Collections.Generic;
using System.Linq;

using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataExporter.Helpers;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataExporter.Exporters
{
    [DependencyName("Category")]
    public class CategoryExporter : DefaultExporter
    {
        public CategoryExporter(IUnitOfWorkFactory unitOfWorkFactory, IEntityDefinitionHelper entityDefinitionHelper)
        : base(unitOfWorkFactory, entityDefinitionHelper)
        {
        }

        public override IEnumerable<List<List<KeyValuePair<string, string>>>> GetData(string exportObject, string exportQuery, List<string> columns)
        {
            // Segments are trimmed, so an export object of "a . b" gives the path ["a", "b"]; a
            // single segment never counts as many-to-many.
            var fullObjectPath = exportObject.Split('.').Select(o => o.Trim()).ToList();

            var isTrueManyToManyRelationship = fullObjectPath.Count > 1 && EntityDefinitionHelper.IsTrueManyToManyRelationship(fullObjectPath[0], fullObjectPath[1]);

            if (isTrueManyToManyRelationship && !columns.Contains("id", System.StringComparer.OrdinalIgnoreCase))
            {
                columns.Add("id");
            }

            // ToArray materializes every batch so the helpers below change the same row lists that
            // are returned; columns is the caller's list and is changed in place.
            var data = DataService.GetData(exportObject, exportQuery, columns).Batch(BatchSize).Select(o => o.ToList()).ToArray();

            if (isTrueManyToManyRelationship)
            {
                // Every id entry is removed whatever its case, so the caller's list ends without
                // id.
                columns.RemoveAll(o => o.EqualsIgnoreCase("id"));
            }

            // This check is case-sensitive, unlike the id checks above.
            if (columns.Contains("parent"))
            {
                CategoryExporterHelper.AddWebsiteCategoryNameToCategoryData(UnitOfWork, data, fullObjectPath);
                CategoryExporterHelper.AddMissingCategoryColumnsToEachRow(data, fullObjectPath);
                CategoryExporterHelper.AddWebsiteAndCategoryNamesToColumnList(data, columns, fullObjectPath);
            }

            return data;
        }
    }
}
