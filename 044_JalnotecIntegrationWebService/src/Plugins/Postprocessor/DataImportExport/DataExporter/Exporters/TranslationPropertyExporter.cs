/*
 * Exports translation property rows and, when the caller asks for originalText, appends to each
 * row the base value of the translated property it refers to. GetData strips originalText before
 * querying and forces the parentTable, parentId and name columns into the query so each row can be
 * traced to its source entity. Afterwards it puts originalText back on the caller's column list.
 * AddOriginalTextToData resolves entity definitions once per parent table and queries once per
 * entity type, then reuses them for later rows. GetRecordCount drops originalText the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalnotec.Admin;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataExporter.Exporters
{
    [DependencyName("TranslationProperty")]
    public class TranslationPropertyExporter : DefaultExporter
    {
        protected readonly IEntityDefinitionProvider EntityDefinitionProvider;

        public TranslationPropertyExporter(IEntityDefinitionProvider entityDefinitionProvider, IUnitOfWorkFactory unitOfWorkFactory, IEntityDefinitionHelper entityDefinitionHelper)
            : base(unitOfWorkFactory, entityDefinitionHelper)
        {
            this.EntityDefinitionProvider = entityDefinitionProvider;
        }

        public override int GetRecordCount(string exportObject, string exportQuery, List<string> columns)
        {
            // Works on a copy, so the caller's list keeps originalText.
            var columnsToUse = columns.ToList();

            if (columnsToUse.Contains("originalText"))
            {
                columnsToUse.Remove("originalText");
            }

            return this.DataService.GetRecordCount(exportObject, exportQuery, columnsToUse);
        }

        public override IEnumerable<List<List<KeyValuePair<string, string>>>> GetData(string exportObject, string exportQuery, List<string> columns)
        {
            var addOriginalTextToData = false;

            if (columns.Contains("originalText"))
            {
                addOriginalTextToData = true;

                // Unlike GetRecordCount, this edits the caller's list; List.Remove drops only the
                // first originalText entry.
                columns.Remove("originalText");
            }

            // The key columns added below go only into this copy, so the caller's column list is
            // not widened by them.
            var columnsToUse = columns.ToList();

            if (!columnsToUse.Contains("ParentTable".ToCamelCase()))
            {
                columnsToUse.Add("ParentTable".ToCamelCase());
            }

            if (!columnsToUse.Contains("ParentId".ToCamelCase()))
            {
                columnsToUse.Add("ParentId".ToCamelCase());
            }

            if (!columnsToUse.Contains("Name".ToCamelCase()))
            {
                columnsToUse.Add("Name".ToCamelCase());
            }

            var data = this.DataService.GetData(exportObject, exportQuery, columnsToUse).Batch(BatchSize).Select(o => o.ToList()).ToArray();

            if (!addOriginalTextToData)
            {
                return data;
            }

            // Restores originalText at the end of the caller's list, matching the "Original Text"
            // pair appended at the end of each row.
            columns.Add("originalText");

            return this.AddOriginalTextToData(data);
        }

        /// <summary>
        /// Iterator method: none of this runs until the result is enumerated, and each batch is
        /// yielded only after all of its rows have been extended.
        /// </summary>
        private IEnumerable<List<List<KeyValuePair<string, string>>>> AddOriginalTextToData(IEnumerable<List<List<KeyValuePair<string, string>>>> data)
        {
            var translationPropertyDefinition = this.EntityDefinitionProvider.GetByName("TranslationProperty", AdminContext.Current.UserProfile?.UserName);

            // First throws if the TranslationProperty definition lacks any of these three
            // properties; row keys are matched against their Labels, not their Names.
            var parentTableProperty = translationPropertyDefinition.Properties.First(o => string.Compare(o.Name, "ParentTable", StringComparison.OrdinalIgnoreCase) == 0);
            var parentIdProperty = translationPropertyDefinition.Properties.First(o => string.Compare(o.Name, "ParentId", StringComparison.OrdinalIgnoreCase) == 0);
            var nameProperty = translationPropertyDefinition.Properties.First(o => string.Compare(o.Name, "Name", StringComparison.OrdinalIgnoreCase) == 0);

            var entityDefinitions = new Dictionary<string, EntityDefinitionDto>();
            var translationPropertyRepository = this.UnitOfWork.GetTypedRepository<ITranslationPropertyRepository>();
            var translationPropertyQueries = new Dictionary<Type, IQueryable<Data.Repositories.Dtos.TranslationPropertyDto>>();

            // The indexes are found once, from the first row of the first batch, and reused for
            // every later row, so all rows must share one column layout. A label missing from that
            // row yields -1, and the lookups below then throw.
            int? parentTableIndex = null;
            int? parentIdIndex = null;
            int? nameIndex = null;

            foreach (var dataItem in data)
            {
                foreach (var item in dataItem)
                {
                    if (!parentTableIndex.HasValue)
                    {
                        parentTableIndex = item.FindIndex(o => string.Compare(o.Key, parentTableProperty.Label, StringComparison.OrdinalIgnoreCase) == 0);
                        parentIdIndex = item.FindIndex(o => string.Compare(o.Key, parentIdProperty.Label, StringComparison.OrdinalIgnoreCase) == 0);
                        nameIndex = item.FindIndex(o => string.Compare(o.Key, nameProperty.Label, StringComparison.OrdinalIgnoreCase) == 0);
                    }

                    var parentTable = item[parentTableIndex.Value].Value;
                    var parentId = item[parentIdIndex.Value].Value.ToGuid();
                    var propertyName = item[nameIndex.Value].Value;

                    // Definitions are cached by parent table name, so rows naming the same table
                    // ask EntityDefinitionProvider only once.
                    if (!entityDefinitions.TryGetValue(parentTable, out var entityDefinition))
                    {
                        entityDefinition = this.EntityDefinitionProvider.GetByName(parentTable, AdminContext.Current.UserProfile?.UserName);
                        entityDefinitions.Add(parentTable, entityDefinition);
                    }

                    // Queries are cached by entity type; GetRepository takes a Type, so
                    // GetTableAsNoTracking is found and invoked by reflection on the returned
                    // object.
                    if (!translationPropertyQueries.TryGetValue(entityDefinition.EntityType, out var translationPropertyQuery))
                    {
                        var repository = this.UnitOfWork.GetRepository(entityDefinition.EntityType);
                        var entityTable = (IQueryable)repository.GetType().GetMethod("GetTableAsNoTracking").Invoke(repository, null);
                        var translatableColumnNames = entityDefinition.Properties.Where(p => p.IsTranslatable).Select(p => p.Name).ToList();

                        translationPropertyQuery = translationPropertyRepository.GetTranslatedProperties(entityTable, translatableColumnNames);

                        translationPropertyQueries.Add(entityDefinition.EntityType, translationPropertyQuery);
                    }

                    // The cache holds a query, not its results, so FirstOrDefault evaluates it
                    // again for each row; when no entry matches both ParentId and Name, the pair
                    // gets a null value.
                    var originalText = translationPropertyQuery.FirstOrDefault(o => o.ParentId == parentId && o.Name == propertyName)?.BaseValue;

                    item.Add(new KeyValuePair<string, string>("Original Text", originalText));
                }

                yield return dataItem;
            }
        }
    }
}
