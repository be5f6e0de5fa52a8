namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces;

    /// <summary>
    /// Answers questions about entity metadata from the definition provider and caches several of
    /// them. Cache entries live as long as this instance and are never removed, so provider changes
    /// made after the first lookup are not seen here.
    /// </summary>
    public class EntityDefinitionHelper : IEntityDefinitionHelper, IDependency
    {
        /// <summary>
        /// Plain dictionaries keyed by the names exactly as passed in, so "Product-Name" and
        /// "product-name" are stored as two separate entries even though the lookups themselves
        /// ignore case.
        /// </summary>
        private readonly Dictionary<string, bool> isComplexObjectCache = new Dictionary<string, bool>();
        private readonly Dictionary<string, bool> isCollectionCache = new Dictionary<string, bool>();
        private readonly Dictionary<string, IEnumerable<string>> complexPropertiesCache = new Dictionary<string, IEnumerable<string>>();
        private readonly Dictionary<string, IEnumerable<string>> naturalKeysCache = new Dictionary<string, IEnumerable<string>>();
        private readonly Dictionary<string, IEnumerable<PropertyDefinitionDto>> naturalKeyPropertiesCache = new Dictionary<string, IEnumerable<PropertyDefinitionDto>>();
        private readonly Dictionary<string, IEnumerable<string>> naturalKeyLabelsCache = new Dictionary<string, IEnumerable<string>>();
        private readonly Dictionary<string, IEnumerable<string>> naturalKeysOfPropertyCache = new Dictionary<string, IEnumerable<string>>();
        private readonly Dictionary<string, Type> propertyTypeCache = new Dictionary<string, Type>();
        private readonly Dictionary<string, string> propertyLabelCache = new Dictionary<string, string>();

        #region protected fields

        /// <summary>
        /// The definition provider.
        /// </summary>
        protected readonly IEntityDefinitionProvider EntityDefinitionProvider;

        #endregion

        #region constructor
        public EntityDefinitionHelper(IEntityDefinitionProvider entityDefinitionProvider)
        {
            this.EntityDefinitionProvider = entityDefinitionProvider;
        }
        #endregion

        #region public virtual methods

        /// <summary>
        /// Determines whether the entity is hidden for the user.
        /// </summary>
        /// <param name="entityName">Name of the entity.</param>
        /// <param name="username">Name of the user.</param>
        /// <returns>true/false</returns>
        public virtual bool IsHidden(string entityName, string username)
        {
            // Uses the per-user definition. The cached methods in this class call the overload
            // without a user, so their answers are shared across users.
            return this.EntityDefinitionProvider.GetByName(entityName, username).IsHidden;
        }

        /// <inheritdoc />
        public virtual IEnumerable<string> HiddenProperties(string entityName, string username)
        {
            // Returns a deferred query, so the provider is consulted again each time the result is
            // enumerated.
            return this.EntityDefinitionProvider.GetByName(entityName, username).Properties.Where(o => o.IsHidden).Select(o => o.Name);
        }

        /// <summary>
        /// Determines whether [is property complex object].
        /// </summary>
        /// <param name="entityName">Name of the entity.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>true/false</returns>
        public virtual bool IsPropertyComplexObject(string entityName, string propertyName)
        {
            var key = $"{entityName}-{propertyName}";

            if (isComplexObjectCache.TryGetValue(key, out var result))
            {
                return result;
            }

            // The key was built before this substitution, so the answer for the "Id" lookup is
            // cached under the original property name. For example, entity "Product" with property
            // "product" is cached as "Product-product".
            if (entityName.EqualsIgnoreCase(propertyName))
            {
                propertyName = "Id";
            }

            // Guid and Guid? properties are skipped, so a foreign-key column such as "ProductId"
            // never counts as complex. The name match ignores case, and the first match wins.
            var property = this.EntityDefinitionProvider.GetByName(entityName).Properties.Where(o => o.PropertyType != typeof(Guid)).Where(o => o.PropertyType != typeof(Guid?)).FirstOrDefault(o => o.Name.EqualsIgnoreCase(propertyName));

            // A property is complex when it references an entity or is a non-string collection.
            // String is excluded by hand because it implements IEnumerable of char.
            var complexObjectResult =
                property != null &&
                (typeof(EntityBase).IsAssignableFrom(property.PropertyType) ||
                 property.PropertyType != typeof(string) && typeof(System.Collections.IEnumerable).IsAssignableFrom(property.PropertyType));
            // A negative answer is cached as well, including when no property was found.
            isComplexObjectCache.Add(key, complexObjectResult);

            return complexObjectResult;
        }

        /// <summary>
        /// Determines whether [is column a collection].
        /// </summary>
        /// <param name="entityName">Name of the entity.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns></returns>
        public virtual bool IsCollection(string entityName, string propertyName)
        {
            var key = $"{entityName}-{propertyName}";

            if (isCollectionCache.TryGetValue(key, out var result))
            {
                return result;
            }

            var property = this.EntityDefinitionProvider.GetByName(entityName).Properties.Where(o => o.PropertyType != typeof(Guid)).Where(o => o.PropertyType != typeof(Guid?)).FirstOrDefault(o => o.Name.EqualsIgnoreCase(propertyName));

            // The rule is the same as the collection half of IsPropertyComplexObject. A reference
            // to a single entity gives false here.
            var complexObjectResult = property != null && property.PropertyType != typeof(string) && typeof(System.Collections.IEnumerable).IsAssignableFrom(property.PropertyType);
            isCollectionCache.Add(key, complexObjectResult);

            return complexObjectResult;
        }

        /// <summary>
        /// Gets the complex objects.
        /// </summary>
        /// <param name="entityName">Name of the entity.</param>
        /// <returns></returns>
        public virtual IEnumerable<string> GetComplexObjects(string entityName)
        {
            if (complexPropertiesCache.TryGetValue(entityName, out var result))
            {
                return result;
            }

            var entityDto = this.EntityDefinitionProvider.GetByName(entityName);

            var complexObjectProperties = new List<string>();
            foreach (var property in entityDto.Properties)
            {
                if (property != null && typeof(EntityBase).IsAssignableFrom(property.PropertyType))
                {
                    complexObjectProperties.Add(property.Name);
                }
            }

            complexPropertiesCache.Add(entityName, complexObjectProperties);
            return complexObjectProperties;
        }

        /// <summary>
        /// Gets the natural keys.
        /// </summary>
        /// <param name="entityName">Name of the entity.</param>
        /// <returns>IEnumerable{System.String}.</returns>
        public virtual IEnumerable<string> GetNaturalKeys(string entityName)
        {
            if (naturalKeysCache.TryGetValue(entityName, out var result))
            {
                return result;
            }

            var entityDto = this.EntityDefinitionProvider.GetByName(entityName);

            string[] naturalKeys;

            // For PriceMatrix, ProductKeyPart, CustomerKeyPart and ActivateOn are left out of the
            // natural key. The same three-name filter appears in GetNaturalKeyProperties and
            // GetNaturalKeyLabels, so all three must be kept in step.
            if (entityDto.EntityType == typeof(PriceMatrix))
            {
                naturalKeys = entityDto.Properties.Where(o => o.NaturalKeySequence.HasValue && !o.Name.EqualsIgnoreCase("ProductKeyPart") && !o.Name.EqualsIgnoreCase("CustomerKeyPart") && !o.Name.EqualsIgnoreCase("ActivateOn")).OrderBy(o => o.NaturalKeySequence.Value).Select(key => key.Name).ToArray();
            }
            else
            {
                // Keys come out in NaturalKeySequence order. OrderBy is stable, so equal sequence
                // numbers keep their definition order. The cached array is the same instance
                // returned to every caller.
                naturalKeys = entityDto.Properties.Where(o => o.NaturalKeySequence.HasValue).OrderBy(o => o.NaturalKeySequence.Value).Select(key => key.Name).ToArray();
            }

            naturalKeysCache.Add(entityName, naturalKeys);
            return naturalKeys;
        }

        /// <summary>
        /// Gets the natural key properties.
        /// </summary>
        /// <param name="entityName">Name of the entity.</param>
        /// <returns>IEnumerable{PropertyDefinitionDto}.</returns>
        public virtual IEnumerable<PropertyDefinitionDto> GetNaturalKeyProperties(string entityName)
        {
            if (naturalKeyPropertiesCache.TryGetValue(entityName, out var result))
            {
                return result;
            }

            var entityDto = this.EntityDefinitionProvider.GetByName(entityName);

            PropertyDefinitionDto[] naturalKeys;

            if (entityDto.EntityType == typeof(PriceMatrix))
            {
                naturalKeys = entityDto.Properties.Where(o => o.NaturalKeySequence.HasValue && !o.Name.EqualsIgnoreCase("ProductKeyPart") && !o.Name.EqualsIgnoreCase("CustomerKeyPart") && !o.Name.EqualsIgnoreCase("ActivateOn")).OrderBy(o => o.NaturalKeySequence.Value).ToArray();
            }
            else
            {
                naturalKeys = entityDto.Properties.Where(o => o.NaturalKeySequence.HasValue).OrderBy(o => o.NaturalKeySequence.Value).ToArray();
            }

            naturalKeyPropertiesCache.Add(entityName, naturalKeys);
            return naturalKeys;
        }

        /// <summary>
        /// Gets the natural key labels.
        /// </summary>
        /// <param name="entityName">Name of the entity.</param>
        /// <returns></returns>
        public virtual IEnumerable<string> GetNaturalKeyLabels(string entityName)
        {
            if (this.naturalKeyLabelsCache.TryGetValue(entityName, out var result))
            {
                return result;
            }

            var entityDto = this.EntityDefinitionProvider.GetByName(entityName);

            string[] naturalKeys;

            if (entityDto.EntityType == typeof(PriceMatrix))
            {
                naturalKeys = entityDto.Properties.Where(o => o.NaturalKeySequence.HasValue && !o.Name.EqualsIgnoreCase("ProductKeyPart") && !o.Name.EqualsIgnoreCase("CustomerKeyPart") && !o.Name.EqualsIgnoreCase("ActivateOn")).OrderBy(o => o.NaturalKeySequence.Value).Select(key => key.Label).ToArray();
            }
            else
            {
                naturalKeys = entityDto.Properties.Where(o => o.NaturalKeySequence.HasValue).OrderBy(o => o.NaturalKeySequence.Value).Select(key => key.Label).ToArray();
            }

            naturalKeyLabelsCache.Add(entityName, naturalKeys);
            return naturalKeys;
        }

        /// <summary>
        /// Builds the spreadsheet column names that hold the entity's natural key, choosing between
        /// the prefixed and unprefixed forms according to which ones the columns contain. The
        /// results come out in natural-key order, and some of them are added without being checked
        /// against the columns.
        /// </summary>
        public virtual IEnumerable<string> GetNaturalKeyLabelsFromColumnList(string entityName, IEnumerable<string> columns)
        {
            var spreadsheetColumns = new List<string>();
            var naturalKeyProperties = GetNaturalKeyProperties(entityName).ToList();

            var entityLabel = GetEntityLabel(entityName);
            foreach (var naturalKey in naturalKeyProperties)
            {
                string propertyName;
                // A Guid key such as "ProductId" is turned into its navigation name "Product".
                // "Id" itself, and "ParentId" on TranslationProperty, keep their label instead.
                if ((naturalKey.PropertyType == typeof(Guid) || naturalKey.PropertyType == typeof(Guid?))
                    && (!naturalKey.Name.EqualsIgnoreCase("Id") && (!naturalKey.Name.EqualsIgnoreCase("ParentId") || !entityName.EqualsIgnoreCase("TranslationProperty"))))
                {
                    // Only the last "Id" is cut off, so "IdentityId" becomes "Identity".
                    propertyName = naturalKey.Name.Substring(0, naturalKey.Name.LastIndexOf("Id", StringComparison.OrdinalIgnoreCase));
                }
                else
                {
                    propertyName = naturalKey.Label;
                }

                var propertyType = GetPropertyType(entityName, propertyName);
                if (propertyType == typeof(Category))
                {
                    // since categories have a duplicate natural key (name), the columns are matched by their prefix
                    spreadsheetColumns.AddRange(columns.Where(o => o.StartsWith($"{naturalKey.Label}.")));
                }
                else
                {
                    var fullPropertyName = entityLabel + "." + propertyName;
                    // For example, entity label "Product" and property "Attribute" give
                    // "Product.Attribute".
                    if (IsPropertyComplexObject(entityName, propertyName))
                    {
                        var naturalKeysOfProperty = GetNaturalKeysOfProperty(entityName, propertyName).ToList();
                        var propertyLabelWithParentEntityLabels = naturalKeysOfProperty.Select(o => GetPropertyWithParentEntityLabel(entityName, propertyName, o)).ToList();
                        // When the referenced entity has a composite natural key, every
                        // "Label.KeyLabel" column is added whether the sheet contains it or not.
                        if (naturalKeysOfProperty.Count > 1)
                        {
                            spreadsheetColumns.AddRange(propertyLabelWithParentEntityLabels);
                        }
                        else if (columns.Contains(propertyLabelWithParentEntityLabels[0], StringComparer.OrdinalIgnoreCase))
                        {
                            // spreadsheet Attribute.Foo but naturalKey is Foo
                            spreadsheetColumns.Add(propertyLabelWithParentEntityLabels[0]);
                        }
                        else if (columns.Contains(fullPropertyName, StringComparer.OrdinalIgnoreCase))
                        {
                            // spreadsheet Attribute.Code but natural key is Foo
                            spreadsheetColumns.Add(fullPropertyName);
                        }
                        else
                        {
                            // spreadsheet only has Attribute and Attribute.Definition
                            spreadsheetColumns.Add(GetPropertyLabel(entityName, propertyName));
                        }
                    }
                    else if (columns.Contains(fullPropertyName, StringComparer.OrdinalIgnoreCase))
                    {
                        spreadsheetColumns.Add(fullPropertyName);
                    }
                    else
                    {
                        // ProductComment
                        spreadsheetColumns.Add(propertyName);
                    }
                }
            }

            return spreadsheetColumns;
        }

        /// <summary>
        /// Gets the name of the property from label.
        /// </summary>
        /// <param name="entityName">Name of the entity.</param>
        /// <param name="labelName">Name of the label.</param>
        /// <returns>System.String.</returns>
        public virtual string GetPropertyNameFromLabel(string entityName, string labelName)
        {
            // Brackets are stripped only for the Unassign check and the final label match. The
            // branches below test the raw labelName, so "[Unassign]" returns "Unassign" but "[Id]"
            // does not take the Id branch.
            var label = labelName.Replace("[", string.Empty).Replace("]", string.Empty);

            if (label.EqualsIgnoreCase("Unassign"))
            {
                return "Unassign";
            }

            var entityLabel = this.GetEntityLabel(entityName);

            // Any content column maps to the ContentManager property's label.
            if (labelName.EqualsIgnoreCase("CurrentDefaultContent") || labelName.ContainsCaseInsensitive("Content."))
            {
                label = this.GetPropertyLabel(entityName, "ContentManager");
            }
            else if (labelName.StartsWithIgnoreCase(entityLabel + "."))
            {
                // A column under the entity's own label keeps the part after the dot, so
                // "Product.Name" becomes "Name". Any segments after the second one are dropped.
                label = labelName.Split('.')[1];
            }
            else if (labelName.Contains("."))
            {
                // A column under another label keeps the part before the dot, so "Attribute.Code"
                // becomes "Attribute", which resolves to the reference property.
                label = labelName.Split('.')[0];
            }
            else if (labelName.EqualsIgnoreCase("Id"))
            {
                return "Id";
            }

            var entityDto = EntityDefinitionProvider.GetByName(entityName);

            // First check if an existing simple type property
            var property = entityDto.Properties.Where(o => o.PropertyType != typeof(Guid) && o.PropertyType != typeof(Guid?) || o.Label == "Parent Id").FirstOrDefault(o => o.Label.EqualsIgnoreCase(label));
            if (property != null)
            {
                return property.Name;
            }

            // Check for a match from a Guid version of the label
            property = entityDto.Properties.Where(o => o.PropertyType == typeof(Guid) || o.PropertyType == typeof(Guid?)).FirstOrDefault(o => o.Label.EqualsIgnoreCase(label));
            // A Guid label resolves to the navigation name, so "CustomerId" becomes "Customer".
            // The EndsWith check is case-sensitive, while the cut is not.
            if (property != null && property.Name.EndsWith("Id"))
            {
                return property.Name.Substring(0, property.Name.LastIndexOf("Id", StringComparison.OrdinalIgnoreCase));
            }

            // An unknown label is an error rather than a null. Callers importing a sheet see this
            // exception as soon as they reach an unmatched column.
            throw new DataException($"Property with label {label} not found.");
        }

        /// <summary>
        /// Determines whether [is custom property] [the specified entity name].
        /// </summary>
        /// <param name="entityName">Name of the entity.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>
        ///   <c>true</c> if [is custom property] [the specified entity name]; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsCustomProperty(string entityName, string propertyName)
        {
            // Returns false both when the property is unknown and when it is not custom.
            return this.EntityDefinitionProvider.GetByName(entityName).Properties.FirstOrDefault(o => o.Name.EqualsIgnoreCase(propertyName)) is { } propertyDto && propertyDto.IsCustomProperty;
        }

        /// <summary>
        /// Gets the name of the entity from label.
        /// </summary>
        /// <param name="labelName">Name of the label.</param>
        /// <returns>System.String.</returns>
        public virtual string GetEntityNameFromLabel(string labelName)
        {
            // The first entity whose label matches, ignoring case, wins. An unknown label throws
            // rather than returning null.
            var entityDto = this.EntityDefinitionProvider
                .GetEntities()
                .Where(o => o.EntityType != typeof(Guid))
                .Where(o => o.EntityType != typeof(Guid?))
                .FirstOrDefault(o => o.Label.EqualsIgnoreCase(labelName));
            if (entityDto != null)
            {
                return entityDto.Name;
            }

            throw new DataException($"Entity with label {labelName} not found.");
        }

        /// <summary>
        /// Gets the property names from labels.
        /// </summary>
        /// <param name="entityName">Name of the entity.</param>
        /// <param name="spreadsheetValues">The column map.</param>
        /// <returns>The values keyed by property name.</returns>
        public virtual Dictionary<string, string> SetPropertyNamesFromLabels(string entityName, Dictionary<string, string> spreadsheetValues)
        {
            // The result is keyed by property name. Two columns that resolve to the same property
            // make Add throw ArgumentException.
            var returnValues = new Dictionary<string, string>();
            foreach (var spreadsheetValue in spreadsheetValues)
            {
                // Throws DataException for any column that cannot be resolved, which stops the
                // whole row.
                var propertyName = GetPropertyNameFromLabel(entityName, spreadsheetValue.Key);

                var value = spreadsheetValue.Value;

                var propertyDto = this.EntityDefinitionProvider
                    .GetByName(entityName)
                    .Properties.Where(o => o.PropertyType != typeof(Guid))
                    .Where(o => o.PropertyType != typeof(Guid?))
                    .FirstOrDefault(o => o.Name.EqualsIgnoreCase(propertyName));
                // Date values are rewritten in the round-trip "o" format. A DateTime goes through
                // DateTimeOffset as well, so its output carries an offset. Parsing uses the
                // current culture and throws FormatException on text it cannot read.
                if (propertyDto?.PropertyType == typeof(DateTime))
                {
                    value = DateTimeOffset.Parse(value).ToString("o");
                }
                else if (propertyDto?.PropertyType == typeof(DateTimeOffset) || propertyDto?.PropertyType == typeof(DateTimeOffset?))
                {
                    value = propertyDto.PropertyType == typeof(DateTimeOffset?) && string.IsNullOrWhiteSpace(value) ? value : DateTimeOffset.Parse(value).ToString("o");
                }

                returnValues.Add(propertyName, value);
            }

            return returnValues;
        }

        /// <summary>
        /// Gets the name of the property type.
        /// </summary>
        /// <param name="entityName">Name of the entity.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>System.String>.</returns>
        public virtual string GetPropertyTypeName(string entityName, string propertyName)
        {
            var property = this.EntityDefinitionProvider.GetByName(entityName)
                .Properties.Where(o => o.PropertyType != typeof(Guid))
                .Where(o => o.PropertyType != typeof(Guid?))
                .FirstOrDefault(o => o.Name.EqualsIgnoreCase(propertyName));
            if (property != null)
            {
                // For a generic property whose first type argument is a Jalnotec type, such as a
                // collection of entities, the name of the target entity is returned instead of the
                // generic type's own name.
                if (property.PropertyType.GetGenericArguments().Any() && property.PropertyType.GetGenericArguments()[0].FullName.Contains("Jalnotec"))
                {
                    return EntityDefinitionProvider.GetByName(property.PropertyType.GetGenericArguments()[0].Name).Name;
                }

                return property.PropertyType.Name;
            }

            // Null means that no non-Guid property has this name.
            return null;
        }

        /// <summary>
        /// Gets the type of the property.
        /// </summary>
        /// <param name="entityName">Name of the entity.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>Type.</returns>
        public virtual Type GetPropertyType(string entityName, string propertyName)
        {
            var key = $"{entityName}-{propertyName}";

            if (propertyTypeCache.TryGetValue(key, out var result))
            {
                return result;
            }

            // Unlike the lookups above, Guid properties are not filtered out here, so "ProductId"
            // returns Guid.
            var property = this.EntityDefinitionProvider.GetByName(entityName)
                .Properties.FirstOrDefault(o => o.Name.EqualsIgnoreCase(propertyName));
            if (property != null)
            {
                // For a collection of entities, the element's entity type is cached and returned,
                // not the collection type.
                if (property.PropertyType.GetGenericArguments().Any() && property.PropertyType.GetGenericArguments()[0].FullName.Contains("Jalnotec"))
                {
                    var entityDto = this.EntityDefinitionProvider.GetByName(property.PropertyType.GetGenericArguments()[0].Name);
                    propertyTypeCache.Add(key, entityDto.EntityType);
                    return entityDto.EntityType;
                }

                propertyTypeCache.Add(key, property.PropertyType);
                return property.PropertyType;
            }

            // A miss is cached as null too, so later calls for the same key skip the provider.
            propertyTypeCache.Add(key, null);
            return null;
        }

        /// <summary>
        /// Gets the natural keys of property.
        /// </summary>
        /// <param name="entityName">Name of the entity.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>IEnumerable{System.String}.</returns>
        public virtual IEnumerable<string> GetNaturalKeysOfProperty(string entityName, string propertyName)
        {
            var key = $"{entityName}-{propertyName}";

            if (naturalKeysOfPropertyCache.TryGetValue(key, out var result))
            {
                return result;
            }

            var property = this.EntityDefinitionProvider.GetByName(entityName)
                .Properties.FirstOrDefault(o => o.Name.EqualsIgnoreCase(propertyName));
            if (property != null)
            {
                // The property's type name is used as the entity name to look up, so this assumes
                // the property is a direct entity reference.
                var naturalKeys = this.EntityDefinitionProvider.GetByName(property.PropertyType.Name)
                    .Properties.Where(o => o.NaturalKeySequence.HasValue)
                    .OrderBy(o => o.NaturalKeySequence.Value).Select(o => o.Name).ToArray();
                naturalKeysOfPropertyCache.Add(key, naturalKeys);
                return naturalKeys;
            }

            // A missing property caches and returns null, not an empty list.
            naturalKeysOfPropertyCache.Add(key, null);
            return null;
        }

        /// <summary>
        /// Gets the natural keys of property.
        /// </summary>
        /// <param name="entityName">Name of the entity.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>IEnumerable{System.String}.</returns>
        public virtual IEnumerable<string> GetNaturalKeysOfPropertyAndReplaceGuidWithObject(string entityName, string propertyName)
        {
            // The result is not cached and is lazily evaluated, so each enumeration queries the
            // provider again.
            var target = GetPropertyTypeName(entityName, propertyName);
            if (target != null)
            {
                return this.EntityDefinitionProvider.GetByName(target)
                    .Properties.Where(o => o.NaturalKeySequence.HasValue)
                    .OrderBy(o => o.NaturalKeySequence.Value)
                    .Select(o => (o.PropertyType == typeof(Guid) || o.PropertyType == typeof(Guid?))
            && (!o.Name.Equals("parentId", StringComparison.OrdinalIgnoreCase) && !o.Name.Equals("id", StringComparison.OrdinalIgnoreCase))
                ? o.Name.Substring(0, o.Name.LastIndexOf("Id", StringComparison.OrdinalIgnoreCase)) : o.Name);
            }

            return null;
        }

        /// <summary>
        /// Gets the natural key properties of property.
        /// </summary>
        /// <param name="entityName">Name of the entity.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>IEnumerable{PropertyDefinitionDto}.</returns>
        public virtual IEnumerable<PropertyDefinitionDto> GetNaturalKeyPropertiesOfProperty(string entityName, string propertyName)
        {
            var target = GetPropertyTypeName(entityName, propertyName);

            if (target != null)
            {
                // The query is deferred and not cached, so it runs again each time the result is
                // enumerated.
                return this.EntityDefinitionProvider.GetByName(target)
                    .Properties.Where(o => o.NaturalKeySequence.HasValue)
                    .OrderBy(o => o.NaturalKeySequence.Value);
            }

            return null;
        }

        /// <summary>
        /// Gets the property with entity label.
        /// </summary>
        /// <param name="entityName">Name of the entity.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>System.String.</returns>
        public virtual string GetPropertyWithEntityLabel(string entityName, string propertyName)
        {
            return $"{EntityDefinitionProvider.GetByName(entityName).Label}.{GetPropertyLabel(entityName, propertyName)}";
        }

        /// <summary>
        /// Gets the property with entity label.
        /// </summary>
        /// <param name="entityName">Name of the entity.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="propertyNaturalKey">Natural Key of the Property</param>
        /// <returns>System.String.</returns>
        public virtual string GetPropertyWithParentEntityLabel(string entityName, string propertyName, string propertyNaturalKey)
        {
            var property = this.EntityDefinitionProvider.GetByName(entityName)
                .Properties.Where(o => o.PropertyType != typeof(Guid))
                .Where(o => o.PropertyType != typeof(Guid?))
                .FirstOrDefault(o => o.Name.EqualsIgnoreCase(propertyName));

            if (property != null)
            {
                // Returns "PropertyLabel.KeyLabel", for example "Attribute.Code". Null means that
                // either the property or its key was not found.
                var naturalKeyProperty = this.EntityDefinitionProvider.GetByName(property.PropertyType.Name).Properties.FirstOrDefault(o => o.Name.EqualsIgnoreCase(propertyNaturalKey));
                if (naturalKeyProperty != null)
                {
                    return $"{property.Label}.{naturalKeyProperty.Label}";
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the property label.
        /// </summary>
        /// <param name="entityName">Name of the entity.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>System.String.</returns>
        public virtual string GetPropertyLabel(string entityName, string propertyName)
        {
            // This key uses " - " with spaces, unlike the "-" keys elsewhere. It only has to be
            // consistent within propertyLabelCache, so keep the same format wherever this cache is
            // read or written.
            var key = $"{entityName} - {propertyName}";

            if (propertyLabelCache.TryGetValue(key, out var result))
            {
                return result;
            }

            // A missing property caches a null label.
            var label = this.EntityDefinitionProvider.GetByName(entityName).Properties.FirstOrDefault(o => o.Name.EqualsIgnoreCase(propertyName))?.Label;
            propertyLabelCache.Add(key, label);

            return label;
        }

        /// <summary>
        /// Gets the entity label.
        /// </summary>
        /// <param name="entityName">Name of the entity.</param>
        /// <returns>System.String.</returns>
        public virtual string GetEntityLabel(string entityName)
        {
            return this.EntityDefinitionProvider.GetByName(entityName)?.Label;
        }

        /// <summary>
        /// Gets the pluralized label of the entity.
        /// </summary>
        /// <param name="entityName">Name of the entity.</param>
        /// <returns>System.String.</returns>
        public virtual string GetEntityPluralizedLabel(string entityName)
        {
            return this.EntityDefinitionProvider.GetByName(entityName)?.PluralizedLabel;
        }

        /// <summary>
        /// Gets the pluralized label of the entity from its pluralized name.
        /// </summary>
        /// <param name="pluralizedEntityName">Pluralized name of the entity.</param>
        /// <returns>System.String.</returns>
        public virtual string GetEntityPluralizedLabelFromPluralizedName(string pluralizedEntityName)
        {
            // The pluralized name is tried first. The lookup falls back to the plain name so that
            // callers may pass either form.
            return (this.EntityDefinitionProvider.GetByPluralizedName(pluralizedEntityName) ?? this.EntityDefinitionProvider.GetByName(pluralizedEntityName))?.PluralizedLabel;
        }

        /// <summary>
        /// Determines whether [has access to update property] [the specified entity name].
        /// </summary>
        /// <param name="entityName">Name of the entity.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="userName">Name of the user.</param>
        /// <returns>
        ///   <c>true</c> if [has access to update property] [the specified entity name]; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool HasAccessToUpdateProperty(string entityName, string propertyName, string userName)
        {
            // Rights are resolved for this user. Entity-level edit rights are checked before any
            // property rights.
            var entityDto = EntityDefinitionProvider.GetByName(entityName, userName);
            if (!entityDto.CanEdit)
            {
                return false;
            }

            var property = entityDto.Properties.FirstOrDefault(o => o.Name.EqualsIgnoreCase(propertyName));

            // An unknown property means no access.
            return property != null && property.CanEdit;
        }

        /// <summary>
        /// Gets the entity type.
        /// </summary>
        /// <param name="entityName">Name of the entity.</param>
        /// <returns>System.Type.</returns>
        public virtual Type GetEntityType(string entityName)
        {
            return EntityDefinitionProvider.GetByName(entityName)?.EntityType;
        }

        /// <summary>
        /// Entities has property.
        /// </summary>
        /// <param name="entityName">Name of the entity.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>Returns true if the entity has the property; otherwise, returns false</returns>
        public virtual bool EntityHasProperty(string entityName, string propertyName)
        {
            return this.EntityDefinitionProvider.GetByName(entityName).Properties.Any(o => o.Name.EqualsIgnoreCase(propertyName));
        }

        /// <summary>
        /// Entities has property label.
        /// </summary>
        /// <param name="entityName">Name of the entity.</param>
        /// <param name="propertyLabel">Label of the property.</param>
        /// <returns>Returns true if the entity has the property; otherwise, returns false</returns>
        public virtual bool EntityHasPropertyLabel(string entityName, string propertyLabel)
        {
            return this.EntityDefinitionProvider.GetByName(entityName).Properties.Any(o => o.Label.EqualsIgnoreCase(propertyLabel));
        }

        /// <summary>
        /// Determines whether [is true many to many relationship] [the specified entity name].
        /// </summary>
        /// <param name="entityName">Name of the entity.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>
        ///   <c>true</c> if [is true many to many relationship] [the specified entity name]; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsTrueManyToManyRelationship(string entityName, string propertyName)
        {
            var entityDto = EntityDefinitionProvider.GetByName(entityName);
            var property = entityDto.Properties
                .Where(o => o.PropertyType != typeof(Guid))
                .Where(o => o.PropertyType != typeof(Guid?))
                .FirstOrDefault(o => o.Name.EqualsIgnoreCase(propertyName));
            // Only collections whose element is a Jalnotec type can qualify. Anything else returns
            // false before the target entity is loaded.
            if (property == null || !property.PropertyType.GetGenericArguments().Any() || !property.PropertyType.GetGenericArguments()[0].FullName.Contains("Jalnotec") || !typeof(System.Collections.IEnumerable).IsAssignableFrom(property.PropertyType))
            {
                return false;
            }

            var target = property.PropertyType.GetGenericArguments().Any() && property.PropertyType.GetGenericArguments()[0].FullName.Contains("Jalnotec") ? EntityDefinitionProvider.GetByName(property.PropertyType.GetGenericArguments()[0].Name).Name : property.PropertyType.Name;
            // The relationship counts as many-to-many when the target entity has a generic
            // property whose element type is this entity, meaning a collection pointing back.
            return this.EntityDefinitionProvider.GetByName(target).Properties.Any(o =>
                o.PropertyType.GetGenericArguments().Any() &&
                o.PropertyType.GetGenericArguments()[0] == entityDto.EntityType);
        }

        /// <summary>
        /// Gets the name of the property entity pluralized.
        /// </summary>
        /// <param name="entityName">Name of the entity.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>System.String.</returns>
        public virtual string PropertyEntityPluralizedName(string entityName, string propertyName)
        {
            // Null when the property is not found.
            return this.EntityDefinitionProvider.GetByName(entityName).Properties.FirstOrDefault(o => o.Name.EqualsIgnoreCase(propertyName))?.EntityPluralizedName;
        }
        #endregion
    }
}
