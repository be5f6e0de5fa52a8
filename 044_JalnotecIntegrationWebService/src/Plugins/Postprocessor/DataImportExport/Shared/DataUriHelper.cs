/*
 * Builds relative OData-style request URIs for the admin API. For export, the URI carries $select,
 * $expand, $filter and $OrderBy options worked out from entity metadata. For import, it addresses
 * either a whole collection or one entity by id. GetServiceUriForExport pluralizes the root name,
 * then GetSelectExpandColumns splits the requested columns into plain and expanded ones.
 * GetSelectionSegment, GetExpandedRelatedObjectsSegment and GetFilterSegment turn those into query
 * segments. The class holds no state beyond the injected metadata helper and pluralizer.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces;

    public class DataUriHelper : IDataUriHelper, IDependency
    {
        /// <summary>
        /// Supplies natural keys, complex (navigation) properties, property types and
        /// custom-property checks for every segment built here.
        /// </summary>
        protected readonly IEntityDefinitionHelper EntityDefinitionHelper;
        protected readonly IPluralizerService PluralizerService;
        /// <summary>
        /// Content marker columns: they never go into $select and instead cause ContentManager to
        /// be expanded.
        /// </summary>
        private const string CurrentDefaultContextPropertyValue = "currentDefaultContent";
        private const string AllContentPropertyValue = "allContent";
        /// <summary>
        /// Used both as a selected column and as an expanded navigation whenever any requested
        /// column is a custom property.
        /// </summary>
        private const string CustomProperties = "CustomProperties";
        private const string ContentManager = "ContentManager";

        public DataUriHelper(IEntityDefinitionHelper entityDefinitionHelper, IPluralizerService pluralizerService)
        {
            EntityDefinitionHelper = entityDefinitionHelper;
            PluralizerService = pluralizerService;
        }

        /// <summary>
        /// objectName is either a root entity or "root.child". Columns describe the root in the
        /// first case and the child's type in the second. Example: root "order" with columns
        /// [number, customer], where customer is complex, yields the base URI, then
        /// "$select=number&amp;$expand=customer($select=...)", then the filter and ordering
        /// segments.
        /// </summary>
        public virtual string GetServiceUriForExport(string objectName, string query, IEnumerable<string> columns, int childSkip = 0)
        {
            var objectsHierarchy = objectName.Split('.').ToList();
            var uri = this.GetBaseServiceUri(objectsHierarchy[0]);

            var naturalKeys = this.EntityDefinitionHelper.GetNaturalKeys(objectsHierarchy[0]);

            if (objectsHierarchy.Count == 1)
            {
                var (properties, expandedProperties) = this.GetSelectExpandColumns(objectName, columns);

                // These two log objects get no $select, so the service returns all of their plain
                // properties.
                if (!objectName.EqualsIgnoreCase("spireLog") && !objectName.EqualsIgnoreCase("applicationEsLog"))
                {
                    uri += this.GetSelectionSegment(properties);
                }

                var expandSegment = this.GetExpandedRelatedObjectsSegment(objectsHierarchy[0], expandedProperties);
                if (!expandSegment.IsBlank())
                {
                    uri = uri + "&" + expandSegment;
                }
            }
            else
            {
                // Columns now belong to the child's type, so forChild keeps complex columns in the
                // child's $select as well as expanding them.
                var lastObjectType = this.EntityDefinitionHelper.GetPropertyTypeName(objectsHierarchy[0], objectsHierarchy[1]);
                var (lastObjectProperties, lastObjectExpandedProperties) = this.GetSelectExpandColumns(
                    lastObjectType,
                    columns,
                    true);

                // The root selects only its non-complex natural keys plus id, which is enough to
                // tell parent rows apart while the data comes from the child.
                var keys = naturalKeys.Except(this.EntityDefinitionHelper.GetComplexObjects(objectsHierarchy[0])).ToList();

                keys.Add("id");

                uri += this.GetSelectionSegment(keys);
                var propertiesSegment = this.GetSelectionSegment(lastObjectProperties);
                var expandSegment = this.GetExpandedRelatedObjectsSegment(lastObjectType, lastObjectExpandedProperties);

                if (!propertiesSegment.IsBlank())
                {
                    // Child options nest inside parentheses and are separated by ';', for example
                    // "&$expand=lines($select=a,b;$expand=x(...))". If no child properties are
                    // selected, the child is not expanded at all.
                    uri = uri + "&$expand=" + objectsHierarchy[1] + "(" + propertiesSegment;
                    if (!expandSegment.IsBlank())
                    {
                        uri = uri + ";" + expandSegment;
                    }

                    uri = uri + ")";
                }
            }

            // For a child export the filter also restricts results to parents that have at least
            // one child.
            var filter = this.GetFilterSegment(objectsHierarchy, query);
            if (!filter.IsBlank())
            {
                uri = uri + "&" + filter;
            }

            // Ordering by the root's natural keys gives a stable row order. The keys are joined
            // exactly as the helper returns them.
            if (naturalKeys.Any())
            {
                uri = uri + "&$OrderBy=" + string.Join(",", naturalKeys);
            }

            return uri;
        }

        /// <summary>
        /// With no id the URI names the collection; otherwise the Guid is formatted inside
        /// parentheses, as in "/api/v1/admin/{plural}(guid)".
        /// </summary>
        public virtual string GetServiceUriForImport(string objectName, Guid? id)
        {
            var pluralObjectName = this.PluralizerService.Pluralize(objectName);
            if (!id.HasValue)
            {
                return "/api/v1/admin/" + pluralObjectName;
            }

            return string.Format("/api/v1/admin/{0}({1})", pluralObjectName, id.Value);
        }

        /// <summary>
        /// The trailing '?' lets the first appended segment follow directly, while later ones are
        /// prefixed with '&amp;'.
        /// </summary>
        protected virtual string GetBaseServiceUri(string objectName)
        {
            var pluralObjectName = this.PluralizerService.Pluralize(objectName);

            return "/api/v1/admin/" + pluralObjectName + "?";
        }

        /// <summary>
        /// Column names match complex properties case-insensitively. If any column is a custom
        /// property, a single CustomProperties entry is added to both lists. Example: [name, color
        /// (custom), allContent] gives properties [name, CustomProperties] and expanded
        /// [CustomProperties, ContentManager].
        /// </summary>
        private (IEnumerable<string> properties, IEnumerable<string> expandedProperties) GetSelectExpandColumns(
            string objectName,
            IEnumerable<string> columns,
            bool forChild = false)
        {
            var columnsArray = columns.ToArray();
            var complexObjects = this.EntityDefinitionHelper.GetComplexObjects(objectName);
            var expandedProperties = columnsArray.Where(o => complexObjects.Any(p => p.EqualsIgnoreCase(o))).ToList();
            var properties = (forChild ? columnsArray : columnsArray.Except(expandedProperties)).Where(
                column => !this.EntityDefinitionHelper.IsCustomProperty(objectName, column) &&
                          !column.EqualsIgnoreCase(CurrentDefaultContextPropertyValue) &&
                          !column.EqualsIgnoreCase(AllContentPropertyValue)).ToList();

            if (columnsArray.Any(column => this.EntityDefinitionHelper.IsCustomProperty(objectName, column)))
            {
                properties.Add(CustomProperties);
                expandedProperties.Add(CustomProperties);
            }

            if (columnsArray.Any(
                column => column.EqualsIgnoreCase(CurrentDefaultContextPropertyValue) ||
                          column.EqualsIgnoreCase(AllContentPropertyValue)))
            {
                expandedProperties.Add(ContentManager);
            }

            return (properties, expandedProperties);
        }

        /// <summary>
        /// Combines the caller's query with an any() check on the last name. Example: query "a eq
        /// 1" with names [order, lines] gives "$filter=a eq 1 and lines/any()". With neither part
        /// present it returns an empty string.
        /// </summary>
        protected virtual string GetFilterSegment(IEnumerable<string> objectNames, string query)
        {
            var filter = string.Empty;
            if (!query.IsBlank())
            {
                filter = query;
            }

            if (objectNames.Count() > 1)
            {
                filter += !query.IsBlank() ? " and " : string.Empty;
                filter = filter + objectNames.Last() + "/any()";
            }

            if (filter.IsBlank())
            {
                return string.Empty;
            }

            return "$filter=" + filter;
        }

        /// <summary>
        /// Returns an empty string for null or empty input, so callers can append the result
        /// without adding a stray option.
        /// </summary>
        protected virtual string GetSelectionSegment(IEnumerable<string> columns)
        {
            if (columns == null)
            {
                return string.Empty;
            }

            var columnsArray = columns as string[] ?? columns.ToArray();
            if (columnsArray.Any())
            {
                return "$select=" + string.Join(",", columnsArray);
            }

            return string.Empty;
        }

        /// <summary>
        /// Each column becomes one comma-separated $expand item. ContentManager expands contents
        /// with persona and language, and CustomProperties selects name and value. Parent and
        /// ParentId of Category are skipped, and every other navigation selects the related type's
        /// natural keys.
        /// </summary>
        protected virtual string GetExpandedRelatedObjectsSegment(string objectName, IEnumerable<string> columns)
        {
            var relatedSegments = new List<string>();
            foreach (var column in columns)
            {
                if (column.EqualsIgnoreCase(ContentManager))
                {
                    relatedSegments.Add(column + "($expand=contents($expand=persona,language))");
                }
                else if (column.EqualsIgnoreCase(CustomProperties))
                {
                    relatedSegments.Add("CustomProperties($select=name,value)");
                }
                else if (!objectName.EqualsIgnoreCase("Category") ||
                         (!column.EqualsIgnoreCase("Parent") && !column.EqualsIgnoreCase("ParentId")))
                {
                    var relatedObjectNaturalKeys = this.EntityDefinitionHelper.GetNaturalKeysOfProperty(objectName, column).ToArray();
                    var relatedObject = this.EntityDefinitionHelper.GetPropertyTypeName(objectName, column);
                    var relatedObjectComplexKeys = this.EntityDefinitionHelper.GetComplexObjects(relatedObject).ToArray();

                    var relatedRelatedObjects = new List<string>();
                    var selectColumns = new List<string>();
                    // A natural key that names a complex property of the related type, either
                    // directly or with an "Id" suffix, is expanded recursively rather than
                    // selected as a scalar.
                    foreach (var key in relatedObjectNaturalKeys)
                    {
                        var complexKey = relatedObjectComplexKeys.FirstOrDefault(o => string.Equals(o, key, StringComparison.OrdinalIgnoreCase) ||
                                                                                      string.Equals(o + "Id", key, StringComparison.OrdinalIgnoreCase));
                        if (complexKey != null)
                        {
                            var segment = this.GetExpandedRelatedObjectsSegment(relatedObject, new List<string> { complexKey });
                            if (!segment.IsBlank())
                            {
                                // Strips the 8-character "$expand=" prefix from the recursive
                                // result, so only "key($select=...)" is nested here.
                                segment = segment.Substring(8);

                                relatedRelatedObjects.Add(segment);
                                // The navigation name is selected, not the matched key, so an
                                // "xId" key is selected as "x".
                                selectColumns.Add(complexKey);
                            }
                        }
                        else
                        {
                            selectColumns.Add(key);
                        }
                    }

                    // This comparison is exact and case-sensitive, unlike the others here, and it
                    // adds id to the category expansion.
                    if (objectName == "categoryAttributeType" && column == "category")
                    {
                        selectColumns.Add("id");
                    }

                    var segmentQuery = column + "($select=" + string.Join(",", selectColumns);

                    if (relatedRelatedObjects.Any())
                    {
                        segmentQuery = segmentQuery + ";$expand=" + string.Join(",", relatedRelatedObjects);
                    }

                    segmentQuery += ")";

                    relatedSegments.Add(segmentQuery);
                }
            }

            // The empty-string result lets callers skip the '&' or ';' separator.
            if (relatedSegments.Any())
            {
                return "$expand=" + string.Join(",", relatedSegments);
            }

            return string.Empty;
        }
    }
}
