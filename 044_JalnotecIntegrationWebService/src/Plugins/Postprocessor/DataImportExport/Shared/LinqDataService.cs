/*
 * Exports rows of an entity, or of one child collection of it, as lists of label/value text pairs,
 * and counts those rows. Each public call builds a DataServiceConfig from the object name, the
 * export query and the columns. It then turns the query into OData options on a synthetic GET
 * request and applies them to the repository's business-object table. GetData walks the resulting
 * select/expand wrappers lazily. It flattens scalar, custom, related-entity and content columns
 * into rows, with related entities written as their natural-key values. When a child collection is
 * named, every child row is prefixed with the parent's natural keys.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Dynamic.Core;
    using System.Net.Http;
    using System.Reflection;
    using System.Web;
    using System.Web.Http;
    using System.Web.Http.Hosting;
    using global::Jalnotec.Admin.Controllers;
    using global::Jalnotec.Admin.ODataExtensions;
    using global::Jalnotec.Common.Extensions;
    using global::Jalnotec.Core.ApplicationDictionary;
    using global::Jalnotec.Core.Interfaces.Data;
    using global::Jalnotec.Core.Interfaces.Dependency;
    using global::Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
    using global::Jalnotec.Core.Interfaces.Plugins.Security;
    using global::Jalnotec.Data.Entities;
    using global::Jalnotec.Data.Entities.Dtos;
    using global::Jalnotec.Data.Interfaces;
    using global::Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces;
    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Extensions;
    using Microsoft.AspNet.OData.Query;
    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// Turns an export definition into counted or enumerated flat rows. The public members open a
    /// fresh unit of work per call and keep no per-call state on the instance.
    /// </summary>
    public class LinqDataService : ILinqDataService, IDependency
    {
        private IDataUriHelper dataUriHelper;
        private IEntityDefinitionProvider entityDefinitionProvider;
        private IUnitOfWorkFactory unitOfWorkFactory;
        private IAuthenticationService authenticationService;

        public LinqDataService(IDataUriHelper dataUriHelper, IEntityDefinitionProvider entityDefinitionProvider, IUnitOfWorkFactory unitOfWorkFactory, IAuthenticationService authenticationService)
        {
            this.dataUriHelper = dataUriHelper;
            this.entityDefinitionProvider = entityDefinitionProvider;
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.authenticationService = authenticationService;
        }

        /// <inheritdoc />
        public int UserLocalDateTimeOffset { get; set; }

        /// <inheritdoc />
        public string BaseUri { get; set; }

        /// <inheritdoc />
        public string UserNameToRunAs { get; set; }

        /// <inheritdoc />
        public int GetRecordCount(string objectName, string exportQuery, IEnumerable<string> exportColumns)
        {
            var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
            var dataServiceConfig = new DataServiceConfig(unitOfWork, this.entityDefinitionProvider, objectName, exportQuery, exportColumns);
            // Count on the non-generic IQueryable comes from System.Linq.Dynamic.Core; it counts
            // what the OData options produce.
            return GetQuery(unitOfWork, dataServiceConfig).Count();
        }

        /// <inheritdoc />
        public IEnumerable<List<KeyValuePair<string, string>>> GetData(string objectName, string exportQuery, IEnumerable<string> exportColumns)
        {
            var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
            var dataServiceConfig = new DataServiceConfig(unitOfWork, this.entityDefinitionProvider, objectName, exportQuery, exportColumns);
            // The query does not run until the caller starts enumerating. Rows that are not
            // select/expand wrappers are dropped by OfType, and each wrapper becomes a
            // property-name-to-value dictionary.
            var exportRows = EnumerateQuery(GetQuery(unitOfWork, dataServiceConfig)).OfType<ISelectExpandWrapper>().Select(o => o.ToDictionary());

            foreach (var exportRow in exportRows)
            {
                // An object name such as "Parent.Child" sets ChildPropertyName, so one parent row
                // becomes one output row per child item.
                if (dataServiceConfig.ChildPropertyName.IsNotBlank())
                {
                    // Parent keys are labelled "ParentLabel.KeyLabel" and are computed once per
                    // parent. They are copied into every child row, so each child row can be
                    // matched back to its parent.
                    var parentKeyValues = dataServiceConfig.ParentNaturalKeys.Select(o => new KeyValuePair<string, string>(dataServiceConfig.ParentEntityDefinition.Label + "." + GetLabel(o.PropertyDefinition), GetRelatedKeyValue(exportRow, o.PropertyDefinition.Name))).ToList();
                    // The expanded collection is keyed by the camel-cased property name in the
                    // wrapper dictionary, for example "Lines" becomes "lines".
                    var childRows = ((IList)exportRow[dataServiceConfig.ChildPropertyName.ToCamelCase()]).OfType<ISelectExpandWrapper>().Select(o => o.ToDictionary());

                    foreach (var childRow in childRows)
                    {
                        var row = new List<KeyValuePair<string, string>>();
                        // The parent key pairs come first, so child columns always follow them in
                        // each row.
                        row.AddRange(parentKeyValues);
                        foreach (var exportColumn in ProcessExportColumns(dataServiceConfig, childRow, row))
                        {
                            yield return exportColumn;
                        }
                    }
                }
                else
                {
                    foreach (var exportColumn in ProcessExportColumns(dataServiceConfig, exportRow, new List<KeyValuePair<string, string>>()))
                    {
                        yield return exportColumn;
                    }
                }
            }
        }

        /// <summary>
        /// Reads a key value by its exact name and falls back to the name plus "Id". For example,
        /// "CreatedBy" falls back to "CreatedById". A null dictionary, a missing key or a null
        /// value all give an empty string.
        /// </summary>
        private static string GetRelatedKeyValue(IDictionary<string, object> exportRow, string name)
        {
            if (exportRow == null)
            {
                return string.Empty;
            }

            if (exportRow.TryGetValue(name, out var value))
            {
                return value?.ToString() ?? string.Empty;
            }

            if (exportRow.TryGetValue($"{name}Id", out var foreignKeyValue))
            {
                return foreignKeyValue?.ToString() ?? string.Empty;
            }

            return string.Empty;
        }

        /// <summary>
        /// Starts from the whole repository table for the parent entity type; all narrowing happens
        /// in ApplyODataToQuery.
        /// </summary>
        private IQueryable GetQuery(IUnitOfWork unitOfWork, DataServiceConfig dataServiceConfig)
        {
            var query = unitOfWork.GetRepository(dataServiceConfig.EntityType).GetTableAsBusinessObjects();
            return this.ApplyODataToQuery(query, dataServiceConfig);
        }

        /// <summary>
        /// Wraps the non-generic IQueryable as IEnumerable&lt;object&gt; so LINQ operators can be
        /// used, and defers execution to the first MoveNext.
        /// </summary>
        private static IEnumerable<object> EnumerateQuery(IQueryable query)
        {
            foreach (var item in query)
            {
                yield return item;
            }
        }

        /// <summary>
        /// Parses the export query the same way an OData endpoint would. A request message is built
        /// but not sent here; it only carries the URI and configuration that ODataQueryOptions
        /// reads.
        /// </summary>
        private IQueryable ApplyODataToQuery(IQueryable query, DataServiceConfig dataServiceConfig)
        {
            // Paging always starts at the first record, so the export covers the full result of
            // the query.
            const int skip = 0;
            var queryUri = this.dataUriHelper.GetServiceUriForExport(dataServiceConfig.RawObjectName, dataServiceConfig.ExportQuery, dataServiceConfig.ExportColumns, skip);
            // The host part only makes the URI absolute so the request can carry it; the path and
            // query come from the helper.
            var httpRequestMessage = new HttpRequestMessage(HttpMethod.Get, "http://localhost" + queryUri);
            var configuration = new HttpConfiguration();
            // ODataQueryOptions resolves its services from the request's OData container, which
            // needs dependency injection enabled on the attached configuration.
            configuration.EnableDependencyInjection();
            httpRequestMessage.Properties[HttpPropertyKeys.HttpConfigurationKey] = configuration;

            // The first "$filter" parameter is matched case-insensitively. With no such parameter,
            // the default pair yields a null Value.
            var queryFilter = httpRequestMessage.GetQueryNameValuePairs()?.FirstOrDefault(q => q.Key.EqualsIgnoreCase("$filter"))
                .Value;
            // The filter is passed by ref, so the helper can hand back changed text alongside any
            // roles it finds. When roles come back, that text replaces the request's $filter
            // before options are built.
            var roles = UserProfilesODataHelper.ExtractRolesFromFilter(ref queryFilter);
            if (roles != null && roles.Any())
            {
                // The roles are also stored on the request properties under "Roles" before the
                // filter text is written back.
                httpRequestMessage.Properties["Roles"] = roles;

                var queryParameters = HttpUtility.ParseQueryString(httpRequestMessage.RequestUri.Query);
                UserProfilesODataHelper.UpdateFilter(queryParameters, queryFilter);
                httpRequestMessage.RequestUri = new UriBuilder(httpRequestMessage.RequestUri)
                {
                    Query = queryParameters.ToString()
                }.Uri;
            }

            // The options are created after any rewrite, so they parse the filter as rewritten by
            // the helper.
            var options = new ODataQueryOptions(dataServiceConfig.ODataQueryContext, httpRequestMessage);
            if (roles != null && roles.Any())
            {
                // The roles restriction works on the query as UserProfile rows and is applied
                // before the OData options.
                query = UserProfilesODataHelper.ApplyRolesFilter(query as IQueryable<UserProfile>, roles, this.authenticationService);
            }

            // ArchiveFilter is null unless the export query carried an archiveFilter token. With
            // no token, archived state is not filtered here.
            if (dataServiceConfig.ArchiveFilter.HasValue)
            {
                // A throwaway instance is created only to reach ApplyArchived, so the entity type
                // needs a public parameterless constructor. Types that are not IArchivable skip
                // the archive filter and get only the OData options.
                if (!(Activator.CreateInstance(dataServiceConfig.EntityType) is IArchivable entity))
                {
                    return options.ApplyTo(query);
                }

                query = entity.ApplyArchived(query, dataServiceConfig.ArchiveFilter.Value);
            }

            return options.ApplyTo(query);
        }

        /// <summary>
        /// Builds the output rows for one source record. Normal columns are appended in order to
        /// the passed-in row, which may already hold parent keys. Content columns do not add
        /// fields; they multiply rows instead. For example, with a base row [Name] and three
        /// content versions, three rows come back: [Name, Content.*] each. If content columns are
        /// requested but the record has no content, one row with no content fields is returned.
        /// </summary>
        private static IEnumerable<List<KeyValuePair<string, string>>> ProcessExportColumns(DataServiceConfig dataServiceConfig, IDictionary<string, object> exportRow, List<KeyValuePair<string, string>> row)
        {
            var contentRows = new List<List<KeyValuePair<string, string>>>();
            foreach (var exportColumn in dataServiceConfig.ExportColumns)
            {
                if (exportColumn.EqualsIgnoreCase("currentDefaultContent") || exportColumn.EqualsIgnoreCase("allContent"))
                {
                    // "currentDefaultContent" keeps only default language, persona and device
                    // content, while "allContent" keeps every version. If both are listed, both
                    // sets are added.
                    contentRows.AddRange(GetContent(dataServiceConfig.DefaultLanguageId, dataServiceConfig.DefaultPersonaId, dataServiceConfig.DefaultDeviceType, exportRow, exportColumn.EqualsIgnoreCase("currentDefaultContent")));
                    continue;
                }

                row.AddRange(ProcessExportColumn(dataServiceConfig, exportRow, exportColumn));
            }

            if (!contentRows.Any())
            {
                return new[] { row };
            }

            return contentRows.Select(
                contentRow =>
                {
                    // Concat makes a new list per content row, so the shared base row is not
                    // altered by the content fields.
                    return row.Concat(contentRow).ToList();
                });
        }

        /// <summary>
        /// The column name is looked up case-insensitively among child properties when exporting a
        /// child collection, or parent properties otherwise. A name that is in neither dictionary
        /// throws KeyNotFoundException.
        /// </summary>
        private static IEnumerable<KeyValuePair<string, string>> ProcessExportColumn(DataServiceConfig dataServiceConfig, IDictionary<string, object> exportRow, string exportColumn)
        {
            var propertyDefinition = (dataServiceConfig.ChildPropertyName.IsNotBlank() ? dataServiceConfig.ChildPropertyDefinitions : dataServiceConfig.ParentPropertyDefinitions)[exportColumn];
            if (propertyDefinition.IsCustomProperty)
            {
                yield return GetCustomProperty(exportRow, propertyDefinition);
            }
            else if (typeof(EntityBase).IsAssignableFrom(propertyDefinition.PropertyType))
            {
                var complexProperty = GetComplexProperty(dataServiceConfig, propertyDefinition, exportRow, exportColumn);
                foreach (var keyValue in complexProperty)
                {
                    yield return keyValue;
                }
            }
            else
            {
                // A column missing from the row, for example one not selected, yields an empty
                // value rather than failing.
                exportRow.TryGetValue(exportColumn, out var value);
                var label = GetLabel(propertyDefinition);
                var text = value?.ToString() ?? string.Empty;
                yield return new KeyValuePair<string, string>(label, text);
            }
        }

        /// <summary>
        /// Writes a referenced entity as its natural-key values. With one key the label is the
        /// property label. With several, each label is "Property.KeyLabel", for example
        /// "Customer.Number" and "Customer.Name". A key that is itself a non-blank entity reference
        /// recurses with the prefix "Property.". A property type with no entry in
        /// NaturalKeysOfProperties yields nothing.
        /// </summary>
        private static IEnumerable<KeyValuePair<string, string>> GetComplexProperty(DataServiceConfig dataServiceConfig, PropertyDefinitionDto propertyDefinition, IDictionary<string, object> exportRow, string exportColumn, string naturalKeyLabelPrefix = "")
        {
            if (dataServiceConfig.NaturalKeysOfProperties.TryGetValue(propertyDefinition.PropertyType, out var naturalKeysOfProperty))
            {
                object value = null;
                // The row may be null on recursion, when the parent reference had no expanded
                // value; every key then comes out empty.
                exportRow?.TryGetValue(exportColumn, out value);
                var complexPropertyValues = (value as ISelectExpandWrapper)?.ToDictionary();
                foreach (var naturalKeyOfProperty in naturalKeysOfProperty)
                {
                    var prefix = naturalKeysOfProperty.Count == 1 ? GetLabel(propertyDefinition) : GetLabel(propertyDefinition) + "." + GetLabel(naturalKeyOfProperty.PropertyDefinition);
                    var label = naturalKeyLabelPrefix + prefix;
                    var text = GetRelatedKeyValue(complexPropertyValues, naturalKeyOfProperty.PropertyDefinition.Name);
                    // Recursion needs the key to be an Id-style reference resolved to an
                    // entity-typed navigation property. A blank value or a fallback to the Guid Id
                    // property itself writes the raw text instead.
                    if (naturalKeyOfProperty.IsComplex && text.IsNotBlank() && typeof(EntityBase).IsAssignableFrom(naturalKeyOfProperty.PropertyDefinition.PropertyType))
                    {
                        var complexProperties = GetComplexProperty(dataServiceConfig, naturalKeyOfProperty.PropertyDefinition, complexPropertyValues, naturalKeyOfProperty.PropertyDefinition.Name, GetLabel(propertyDefinition) + ".");
                        foreach (var keyValuePair in complexProperties)
                        {
                            yield return keyValuePair;
                        }
                    }
                    else
                    {
                        yield return new KeyValuePair<string, string>(label, text);
                    }
                }
            }
        }

        private static string GetLabel(PropertyDefinitionDto propertyDefinition)
        {
            return propertyDefinition.Label;
        }

        /// <summary>
        /// Scans the record's "customProperties" collection for an item whose "name" matches the
        /// property name case-insensitively, and returns its "value" under the property label.
        /// </summary>
        private static KeyValuePair<string, string> GetCustomProperty(IDictionary<string, object> entity, PropertyDefinitionDto propertyDefinition)
        {
            var customProperty = ((IEnumerable)entity["customProperties"]).OfType<ISelectExpandWrapper>().Select(o => o.ToDictionary()).Where(o => o["name"].ToString().EqualsIgnoreCase(propertyDefinition.Name)).Select(o => new KeyValuePair<string, string>(GetLabel(propertyDefinition), o["value"]?.ToString() ?? string.Empty)).FirstOrDefault();
            // No match leaves the default pair with a null key, which is told apart from a real
            // match. The column is then still written, with an empty value.
            if (!customProperty.Equals(default(KeyValuePair<string, string>)))
            {
                return customProperty;
            }

            return new KeyValuePair<string, string>(GetLabel(propertyDefinition), string.Empty);
        }

        /// <summary>
        /// The "contentManager" entry holds a wrapper, so reflection reads its "Instance" property
        /// to reach the ContentManager. A missing manager gives no content rows, which makes the
        /// caller emit a single row.
        /// </summary>
        private static IEnumerable<List<KeyValuePair<string, string>>> GetContent(Guid defaultLanguageId, Guid defaultPersonaId, string defaultDeviceType, IDictionary<string, object> entity, bool defaultContent)
        {
            var contentManager = entity["contentManager"]?.GetType().GetProperty("Instance")?.GetValue(entity["contentManager"]) as ContentManager;
            if (contentManager == null)
            {
                return Array.Empty<List<KeyValuePair<string, string>>>();
            }

            // Published versions come first, followed by all unpublished drafts.
            var contents = GetPublishedContents(contentManager).Concat(GetUnpublishedContents(contentManager));
            if (defaultContent)
            {
                // Default content means the site's default language and persona, combined with the
                // desktop device type.
                contents = contents.Where(o => o.LanguageId == defaultLanguageId && o.PersonaId == defaultPersonaId && o.DeviceType == defaultDeviceType);
            }

            return contents.Select(CreateContentRow);
        }

        private static IEnumerable<Content> GetPublishedContents(ContentManager contentManager)
        {
            // Only the highest Revision of published content is kept for each persona, language
            // and device combination. For example, revisions 1, 2 and 3 of one English desktop
            // page yield only revision 3.
            return contentManager.Contents.Where(o => o.PublishToProductionOn.HasValue).GroupBy(o => new { o.PersonaId, o.LanguageId, o.DeviceType }).Select(o => o.OrderByDescending(p => p.Revision).First());
        }

        private static IEnumerable<Content> GetUnpublishedContents(ContentManager contentManager)
        {
            return contentManager.Contents.Where(o => !o.PublishToProductionOn.HasValue);
        }

        /// <summary>
        /// Every content row has the same five "Content.*" columns in a fixed order, and a missing
        /// part becomes an empty string.
        /// </summary>
        private static List<KeyValuePair<string, string>> CreateContentRow(Content content)
        {
            var row = new List<KeyValuePair<string, string>>();
            row.Add(new KeyValuePair<string, string>("Content.Language", content?.Language?.LanguageCode ?? string.Empty));
            row.Add(new KeyValuePair<string, string>("Content.Persona", content?.Persona?.Name ?? string.Empty));
            row.Add(new KeyValuePair<string, string>("Content.DeviceType", content?.DeviceType ?? string.Empty));
            row.Add(new KeyValuePair<string, string>("Content.PublishToProductionOn", content?.PublishToProductionOn?.ToString() ?? string.Empty));
            row.Add(new KeyValuePair<string, string>("Content.Html", content?.Html ?? string.Empty));
            return row;
        }

        /// <summary>
        /// Describes one natural-key column of an entity. Guid properties whose names end in "Id"
        /// are treated as references, so the export can show the related record's keys instead of
        /// the raw Guid.
        /// </summary>
        private class NaturalKey
        {
            public NaturalKey(PropertyDefinitionDto propertyDefinition, IEnumerable<PropertyDefinitionDto> propertyDefinitions)
            {
                // Only names ending in "Id" that hold Guid or Guid? count as references; every
                // other property is a plain key read as-is.
                if (propertyDefinition.Name.EndsWith("Id"))
                {
                    if (propertyDefinition.PropertyType == typeof(Guid) || propertyDefinition.PropertyType == typeof(Guid?))
                    {
                        // IsComplex stays true even when no navigation property is found and the
                        // Id property itself is used.
                        this.IsComplex = true;
                        this.NaturalKeyName = propertyDefinition.Name;

                        // The UserProfile has a CreatedBy and ChangedBy property, in this case get the 'CreatedBy' property instead of the 'CreatedById' property
                        this.PropertyDefinition = propertyDefinitions.FirstOrDefault(o => o.Name == propertyDefinition.Name.Substring(0, propertyDefinition.Name.Length - 2))
                                                  ?? propertyDefinitions.First(o => o.Name == propertyDefinition.Name);
                        return;
                    }
                }

                this.IsComplex = false;
                this.NaturalKeyName = propertyDefinition.Name;
                this.PropertyDefinition = propertyDefinition;
            }

            public bool IsComplex { get; }

            public string NaturalKeyName { get; }

            public PropertyDefinitionDto PropertyDefinition { get; }
        }

        /// <summary>
        /// Holds everything derived from one export request: archive filter, site defaults, entity
        /// types, OData context, property dictionaries and natural keys. Property lookups use
        /// case-insensitive dictionaries, so export column names do not need to match case.
        /// </summary>
        private class DataServiceConfig
        {
            public readonly bool? ArchiveFilter;
            public readonly Guid DefaultLanguageId;
            public readonly Guid DefaultPersonaId;
            public readonly string DefaultDeviceType;
            public readonly Type EntityType;
            public readonly ODataQueryContext ODataQueryContext;
            public readonly string RawObjectName;
            public readonly string ParentObjectName;
            public readonly string ChildPropertyName;
            public readonly string ExportQuery;
            /// <summary>
            /// Other parts of the code only read ExportColumns; ProcessExportColumns walks it in
            /// its stored order.
            /// </summary>
            public string[] ExportColumns;
            public readonly EntityDefinitionDto ParentEntityDefinition;
            public readonly IDictionary<string, PropertyDefinitionDto> ParentPropertyDefinitions;
            public readonly ICollection<NaturalKey> ParentNaturalKeys;
            public readonly EntityDefinitionDto ChildEntityDefinition;
            public readonly IDictionary<string, PropertyDefinitionDto> ChildPropertyDefinitions;
            public readonly ICollection<NaturalKey> ChildNaturalKeys;
            public readonly IDictionary<Type, List<NaturalKey>> NaturalKeysOfProperties;

            public DataServiceConfig(IUnitOfWork unitOfWork, IEntityDefinitionProvider entityDefinitionProvider, string objectName, string exportQuery, IEnumerable<string> exportColumns)
            {
                // Archive tokens are stripped from the query so the OData parser never sees them.
                // If both tokens appear, the second check wins and ArchiveFilter ends up true.
                if (exportQuery.Contains("&archiveFilter=0"))
                {
                    exportQuery = exportQuery.Replace("&archiveFilter=0", string.Empty);
                    this.ArchiveFilter = false;
                }

                if (exportQuery.Contains("&archiveFilter=1"))
                {
                    exportQuery = exportQuery.Replace("&archiveFilter=1", string.Empty);
                    this.ArchiveFilter = true;
                }

                var defaultLanguageId = ((BaseEntityDto)(unitOfWork.GetTypedRepository<ILanguageRepository>().GetCachedDefault()))?.Id;
                var defaultPersonaId = ((BaseEntityDto)(unitOfWork.GetTypedRepository<IPersonaRepository>().GetCachedDefault()))?.Id;
                // Default content filtering needs both defaults, so a site missing either cannot
                // export at all, even without content columns.
                if (!defaultLanguageId.HasValue || !defaultPersonaId.HasValue)
                {
                    throw new Exception("Site must have a default Language and default Persona defined");
                }

                this.DefaultLanguageId = defaultLanguageId.Value;
                this.DefaultPersonaId = defaultPersonaId.Value;
                this.DefaultDeviceType = DeviceType.Desktop.ToString();

                // "Parent.Child" names a child collection. A name with no dot, or with more than
                // one dot, gives an empty ChildPropertyName.
                var objectNameParts = objectName.Split('.');
                this.ParentObjectName = objectNameParts[0];
                this.EntityType = entityDefinitionProvider.GetByName(this.ParentObjectName, null).EntityType;
                this.ODataQueryContext = new ODataQueryContext(ODataEdmModelProvider.EdmModel, this.EntityType, new ODataPath());

                this.RawObjectName = objectName;
                this.ChildPropertyName = objectNameParts.Length == 2 ? objectNameParts[1] : string.Empty;
                this.ExportQuery = exportQuery;
                this.ExportColumns = exportColumns.ToArray();

                this.ParentEntityDefinition = entityDefinitionProvider.GetByName(this.ParentObjectName, null);
                this.ParentPropertyDefinitions = this.ParentEntityDefinition.Properties.ToDictionary(o => o.Name, StringComparer.OrdinalIgnoreCase);
                // Parent natural keys are ordered by NaturalKeySequence, which sets the order of
                // the parent key columns on child rows.
                this.ParentNaturalKeys = this.ParentPropertyDefinitions.Values.Where(o => o.NaturalKeySequence.HasValue).OrderBy(o => o.NaturalKeySequence.Value).Select(o => new NaturalKey(o, this.ParentPropertyDefinitions.Values)).ToList();

                // When exporting a Category child collection, the Id is appended as an extra key
                // column after the ordered natural keys.
                if (ParentObjectName.EqualsIgnoreCase("Category") && this.ChildPropertyName.IsNotBlank())
                {
                    this.ParentNaturalKeys.Add(new NaturalKey(this.ParentPropertyDefinitions["Id"], this.ParentPropertyDefinitions.Values));
                }

                // The child entity definition is looked up by the name of the collection's first
                // generic argument. For example, a property of type ICollection<OrderLine>
                // resolves "OrderLine".
                this.ChildEntityDefinition = this.ChildPropertyName.IsNotBlank() ? entityDefinitionProvider.GetByName(this.ParentPropertyDefinitions[this.ChildPropertyName].PropertyType.GetGenericArguments()[0].Name, null) : null;
                this.ChildPropertyDefinitions = this.ChildEntityDefinition?.Properties.ToDictionary(o => o.Name, StringComparer.OrdinalIgnoreCase);
                this.ChildNaturalKeys = this.ChildPropertyDefinitions?.Values.Where(o => o.NaturalKeySequence.HasValue).OrderBy(o => o.NaturalKeySequence.Value).Select(o => new NaturalKey(o, this.ChildPropertyDefinitions.Values)).ToList();

                // Natural keys are built once for each distinct entity type referenced by a parent
                // or child property. GroupBy with First keeps ToDictionary from seeing the same
                // type twice. Entity types reached only through nested keys get no entry here.
                this.NaturalKeysOfProperties =
                    this.ParentPropertyDefinitions.Values.Concat(this.ChildPropertyDefinitions?.Values ?? Enumerable.Empty<PropertyDefinitionDto>())
                        .Where(o => typeof(EntityBase).IsAssignableFrom(o.PropertyType))
                        .GroupBy(o => o.PropertyType).Select(o => o.First())
                        .ToDictionary(
                            o => o.PropertyType,
                            o =>
                            {
                                var propertyEntityDefinition = entityDefinitionProvider.GetByName(o.PropertyType.Name, null);
                                var naturalKeys = propertyEntityDefinition.Properties.Where(p => p.NaturalKeySequence.HasValue).OrderBy(p => p.NaturalKeySequence.Value).Select(p => new NaturalKey(p, propertyEntityDefinition.Properties)).ToList();
                                // Category references also export their Id, after the sequenced
                                // natural keys.
                                if (propertyEntityDefinition.EntityType == typeof(Category))
                                {
                                    naturalKeys.Add(new NaturalKey(propertyEntityDefinition.Properties.First(p => p.Name.EqualsIgnoreCase("Id")), propertyEntityDefinition.Properties));
                                }

                                return naturalKeys;
                            });
            }
        }
    }
}
