/*
 * Imports spreadsheet rows as categories, turning the category path, related-product,
 * attribute-type and specification columns into flattened keys ("Category", "ParentId",
 * "Collection.*") before the base mapping sees the rest. GetStoredEntity finds an existing
 * category either by Id or by walking the colon-separated path level by level under a website.
 * ProcessEntitySpecificProperties then consumes the flattened keys, sets Name and ParentId and
 * attaches attribute types, related products and specifications. CategoryNames keeps the most
 * recent full path across rows, so blank levels in a later row inherit from it. Product children
 * are linked through a conditional SQL insert instead of the base logic.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Interfaces;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataImporter.Helpers;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataImporter.Importers
{
    /// <summary>
    /// Registered under the dependency name "Category"; one instance keeps its caches and
    /// CategoryNames across all rows it processes.
    /// </summary>
    [DependencyName("Category")]
    public class CategoryImporter : DefaultImporter
    {
        /// <summary>
        /// Caches GetParentId results by "websiteName:level1:level2:...". A missing parent is
        /// cached as an empty string too, so the lookup walk runs once per path.
        /// </summary>
        private readonly Dictionary<string, string> parentIds = new Dictionary<string, string>();
        /// <summary>
        /// Caches category lookups by "websiteId:parentId:name". Null results are not cached, so a
        /// level created later in this run is found by a later lookup.
        /// </summary>
        private readonly Dictionary<string, IBusinessObject> parentCategories = new Dictionary<string, IBusinessObject>();

        /// <summary>
        /// Holds the path levels most recently seen, shared by GetParentId and GetStoredEntity to
        /// fill blank levels. It starts null, and Array.Resize in GetCategoryProperties creates or
        /// resizes it while keeping existing entries up to the new length.
        /// </summary>
        protected string[] CategoryNames;

        public CategoryImporter(IUnitOfWorkFactory unitOfWorkFactory, IEntityDefinitionHelper entityDefinitionHelper, IEntityValidator entityValidator, IDataContentHelper dataContentHelper)
            : base(unitOfWorkFactory, entityDefinitionHelper, entityValidator, dataContentHelper) {
        }

        /// <summary>
        /// These columns are not validated as entity fields; four of the five prefixes are
        /// rewritten by GetProperties into synthetic keys.
        /// </summary>
        public override IEnumerable<string> GetColumnsToSkipValidation() => base.GetColumnsToSkipValidation().Concat(new[] { "Category", "VariantTrait.", "AttributeTypes", "RelatedProduct.", "Specification" });

        /// <summary>
        /// Builds the property set in a fixed order: each group is extracted, then its source
        /// columns are dropped from spreadsheetProperties so base.GetProperties maps only what is
        /// left. Dictionary.Add throws on a repeated key, so the base result must not contain a key
        /// already produced here.
        /// </summary>
        protected override Dictionary<string, string> GetProperties(string entityName, Dictionary<string, string> spreadsheetProperties) {
            var properties = new Dictionary<string, string>();

            foreach (var category in this.GetCategoryProperties(entityName, spreadsheetProperties)) {
                properties.Add(category.Key, category.Value);
            }

            // Drops per-level columns such as "Category1.Name" once the path has been built from
            // them; a plain "Category" column does not match ".Name" and stays.
            var productProperties = spreadsheetProperties
                .Where(o => o.Key.StartsWith("Category", StringComparison.OrdinalIgnoreCase) && o.Key.ContainsCaseInsensitive(".Name")).ToArray();

            this.RemovePropertiesFromCollection(productProperties, spreadsheetProperties);

            foreach (var product in this.GetRelatedProductProperties(entityName, spreadsheetProperties)) {
                properties.Add(product.Key, product.Value);
            }

            // Drops "RelatedProduct.CrossSell" and "RelatedProduct.Accessory" after they have been
            // turned into CrossSellId and AccessoryId keys.
            productProperties = spreadsheetProperties
                .Where(o => o.Key.StartsWith("RelatedProduct.", StringComparison.OrdinalIgnoreCase)).ToArray();

            this.RemovePropertiesFromCollection(productProperties, spreadsheetProperties);

            foreach (var attributeType in this.GetAttributeTypeProperties(entityName, spreadsheetProperties)) {
                properties.Add(attributeType.Key, attributeType.Value);
            }

            // Drops the comma-separated "AttributeTypes" column after its names have been resolved
            // to ids.
            productProperties = spreadsheetProperties
                .Where(o => o.Key.EqualsIgnoreCase("AttributeTypes")).ToArray();

            this.RemovePropertiesFromCollection(productProperties, spreadsheetProperties);

            foreach (var specification in this.GetSpecificationProperties(entityName, spreadsheetProperties)) {
                properties.Add(specification.Key, specification.Value);
            }

            // Drops columns like "Specification1.Value"; the dot test keeps a bare "Specification"
            // column out of this removal.
            productProperties = spreadsheetProperties
                .Where(o => o.Key.StartsWith("Specification", StringComparison.OrdinalIgnoreCase) && o.Key.Contains(".")).ToArray();

            this.RemovePropertiesFromCollection(productProperties, spreadsheetProperties);

            // Remaining columns go through the default mapping last.
            foreach (var property in base.GetProperties(entityName, spreadsheetProperties)) {
                properties.Add(property.Key, property.Value);
            }

            return properties;
        }

        /// <summary>
        /// Produces "Category" (the colon-separated path from the helper) and "ParentId" for a row.
        /// </summary>
        protected virtual Dictionary<string, string> GetCategoryProperties(string entityName, Dictionary<string, string> spreadsheetProperties) {
            var categoryProperties = new Dictionary<string, string>();
            var categoryHierarchyVariableNames = spreadsheetProperties.Where(o => o.Key.StartsWith("Category", StringComparison.OrdinalIgnoreCase));
            // The array length equals the number of columns starting with "Category", so a path
            // deeper than that count cannot be stored in CategoryNames.
            Array.Resize(ref this.CategoryNames, categoryHierarchyVariableNames.Count());

            var categoryHierarchy = CategoryImporterHelper.GetCategoryNamesFromSpreadsheetProperties(entityName, spreadsheetProperties);
            categoryProperties.Add("Category", categoryHierarchy);

            var website = spreadsheetProperties.FirstOrDefault(o => o.Key.EqualsIgnoreCase("Website")).Value;
            var id = spreadsheetProperties.FirstOrDefault(o => o.Key.EqualsIgnoreCase("id")).Value;

            // With an Id, the parent comes from the stored category and is null for a root
            // category; without one, the parent is resolved by walking the path.
            var parentId = !id.IsBlank() ? this.UnitOfWork.GetRepository<Category>().Get(id).ParentId?.ToString() : this.GetParentId(website, categoryHierarchy);

            categoryProperties.Add("ParentId", parentId);

            return categoryProperties;
        }

        /// <summary>
        /// Returns the Id of the parent of the last path level, or an empty string for a top-level
        /// category. For "Tools:Power:Drills" it looks up Tools (parent null), then Power under
        /// Tools, then Drills under Power, and returns Power's Id whether Drills exists yet or not.
        /// The website is looked up before the cache check, so an unknown website throws on every
        /// call.
        /// </summary>
        protected virtual string GetParentId(string websiteName, string categoryHierarchy) {
            var categoryRepository = this.UnitOfWork.GetRepository<Category>();
            var website = this.UnitOfWork.GetRepository<Website>().GetByNaturalKey(websiteName);

            if (website == null) {
                throw new DataException($"The website {websiteName} specified is not valid.");
            }

            Guid? websiteId = website.Id;
            // A trailing ':' is removed before splitting. For example, "::Saws" after a row
            // "Tools:Power:Drills" becomes ["Tools","Power","Saws"], and "Saws" is written back
            // into CategoryNames.
            var categoryToSearch = categoryHierarchy.TrimEnd(':').Split(':').Select(o => o.Trim()).ToArray();
            if (categoryToSearch.Any(o => o.IsBlank())) {
                for (var i = 0; i < categoryToSearch.Count(); i++) {
                    if (categoryToSearch[i].IsBlank()) {
                        // A slot that no earlier row filled yields null here; those levels are
                        // skipped by the walk below.
                        categoryToSearch[i] = this.CategoryNames.ToArray()[i];
                    } else {
                        this.CategoryNames[i] = categoryToSearch[i];
                    }
                }
            } else {
                for (var i = 0; i < categoryToSearch.Count(); i++) {
                    this.CategoryNames[i] = categoryToSearch[i];
                }
            }

            // The key uses the filled-in path, so rows that differ only in inherited blank levels
            // share one cache entry.
            var cacheKey = $"{websiteName}:{string.Join(":", categoryToSearch)}";
            if (this.parentIds.TryGetValue(cacheKey, out var value)) {
                return value;
            }

            Guid? parentId = null;
            // The array is reused for every level and is passed as website, parent and name.
            var naturalKey = new object[] { websiteId, parentId, null };
            var index = 0;
            var currentCategory = string.Empty;

            foreach (var name in categoryToSearch.Where(o => o != null)) {
                // A middle level that was not found stops the import; only the last level may be
                // missing, since that is the category being created.
                if (parentId == null && index > 0) {
                    throw new DataException($"Parent Category {currentCategory} not found for category {name}.");
                }

                naturalKey[0] = websiteId;
                naturalKey[1] = parentId;
                naturalKey[2] = name;
                parentId = categoryRepository.GetByNaturalKeyAsBusinessObject(naturalKey)?.Id;
                currentCategory = name;

                index++;
            }

            // naturalKey[1] still holds the parent used for the last lookup, which is the parent
            // of the imported category; parentId itself would be the category's own Id.
            var result = naturalKey[1]?.ToString() ?? string.Empty;
            this.parentIds.Add(cacheKey, result);
            return result;
        }

        /// <summary>
        /// Resolves each comma-separated attribute type name and creates and inserts one with Name
        /// and Label set to that name when none exists. "Color, Size" yields
        /// "Collection.AttributeTypeId.1" and "Collection.AttributeTypeId.2".
        /// </summary>
        protected virtual Dictionary<string, string> GetAttributeTypeProperties(string entityName, Dictionary<string, string> spreadsheetProperties) {
            var result = new Dictionary<string, string>();
            var attributeTypeRepository = this.UnitOfWork.GetRepository<AttributeType>();
            var key = 1;
            var attributeTypesPair = spreadsheetProperties.FirstOrDefault(o => o.Key.EqualsIgnoreCase("AttributeTypes"));

            // A default pair with a null Key means the column is absent.
            if (attributeTypesPair.Key == null || attributeTypesPair.Value.IsBlank()) {
                return result;
            }

            foreach (var attributeTypeName in attributeTypesPair.Value.Split(',').Select(o => o.Trim())) {
                var attributeType = attributeTypeRepository.GetByNaturalKey(attributeTypeName);
                if (attributeType == null) {
                    attributeType = new AttributeType {
                        Name = attributeTypeName,
                        Label = attributeTypeName
                    };
                    this.UnitOfWork.GetRepository<AttributeType>().Insert(attributeType);
                }

                result.Add($"Collection.AttributeTypeId.{key}", attributeType.Id.ToString());

                key++;
            }

            return result;
        }

        /// <summary>
        /// Reads Specification1., Specification2., and so on, and stops at the first index with no
        /// columns. With Specification1 and Specification3 only, Specification3 is never read. An
        /// entry with a blank name is skipped, but the index still advances.
        /// </summary>
        protected virtual Dictionary<string, string> GetSpecificationProperties(string entityName, Dictionary<string, string> spreadsheetProperties) {
            var result = new Dictionary<string, string>();
            var specificationIndex = 1;

            while (true) {
                var specificationPrefix = $"Specification{specificationIndex}.";
                var properties = spreadsheetProperties
                    .Where(o => o.Key.StartsWith(specificationPrefix, StringComparison.OrdinalIgnoreCase))
                    .ToList();

                if (!properties.Any()) {
                    break;
                }

                var specificationName = properties.FirstOrDefault(o => o.Key.EqualsIgnoreCase($"{specificationPrefix}Name")).Value;
                var specificationValue = properties.FirstOrDefault(o => o.Key.EqualsIgnoreCase($"{specificationPrefix}Value")).Value;
                var specificationDefaultContent = properties.FirstOrDefault(o => o.Key.EqualsIgnoreCase($"{specificationPrefix}CurrentDefaultContent")).Value;
                // Packed as "name:value:content" with colons inside each part escaped, and split on
                // ':' again in ProcessEntitySpecificProperties.
                var specificationCompositeValue = $"{EscapeSpecificationPart(specificationName)}:{EscapeSpecificationPart(specificationValue)}:{EscapeSpecificationPart(specificationDefaultContent)}";

                if (!specificationName.IsBlank()) {
                    result.Add($"Collection.Specification.{specificationIndex}", specificationCompositeValue);
                }

                specificationIndex++;
            }

            return result;
        }

        /// <summary>
        /// Resolves the comma-separated ERP numbers in the CrossSell and Accessory columns to
        /// product ids, each list numbered from 0, e.g. "A1, B2" gives "Collection.CrossSellId.0"
        /// and ".1".
        /// </summary>
        protected virtual Dictionary<string, string> GetRelatedProductProperties(string entityName, Dictionary<string, string> spreadsheetProperties) {
            var result = new Dictionary<string, string>();
            var index = 0;

            var relatedProductValuePair = spreadsheetProperties.FirstOrDefault(o => o.Key.EqualsIgnoreCase("RelatedProduct.CrossSell"));
            var relatedProducts = relatedProductValuePair.Value;
            if (!relatedProducts.IsBlank()) {
                foreach (var productErpNumber in relatedProducts.Split(',').Select(o => o.Trim())) {
                    var product = this.GetProduct(productErpNumber);
                    result.Add($"Collection.CrossSellId.{index}", product.Id.ToString());
                    index++;
                }
            }

            // Restarts numbering for the accessory list; its keys use a different prefix, so they
            // cannot collide with the cross-sell keys.
            index = 0;
            relatedProductValuePair = spreadsheetProperties.FirstOrDefault(o => o.Key.EqualsIgnoreCase("RelatedProduct.Accessory"));
            relatedProducts = relatedProductValuePair.Value;
            if (!relatedProducts.IsBlank()) {
                foreach (var productErpNumber in relatedProducts.Split(',').Select(o => o.Trim())) {
                    var product = this.GetProduct(productErpNumber);
                    result.Add($"Collection.AccessoryId.{index}", product.Id.ToString());
                    index++;
                }
            }

            return result;
        }

        /// <summary>
        /// An unknown ERP number throws DataException instead of dropping the related product.
        /// </summary>
        protected virtual Product GetProduct(string productErpNumber) {
            var product = this.UnitOfWork.GetRepository<Product>().GetByNaturalKey(productErpNumber);

            if (product is null) {
                throw new DataException($"{productErpNumber} is not a valid product.");
            }

            return product;
        }

        /// <summary>
        /// Applies the synthetic keys to the stored category and removes each handled "Category"
        /// and "Collection.*" key from properties; "ParentId" is left in the collection.
        /// </summary>
        protected override void ProcessEntitySpecificProperties(Dictionary<string, string> properties, IBusinessObject storedEntity) {
            var category = storedEntity as Category;
            var categoryAttributeTypeRepository = this.UnitOfWork.GetRepository<CategoryAttributeType>();
            var productRepository = this.UnitOfWork.GetRepository<Product>();
            var systemListValueRepository = this.UnitOfWork.GetRepository<SystemListValue>();
            var categoryRelatedProductRepository = this.UnitOfWork.GetRepository<CategoryRelatedProduct>();

            var pair = properties.FirstOrDefault(o => o.Key.EqualsIgnoreCase("Category"));
            // The name is the last non-blank level, so "Tools:Power:Drills:" sets the name
            // "Drills".
            var categoryName = pair.Value.Split(':').Select(o => o.Trim()).LastOrDefault(o => !o.IsBlank());

            if (categoryName != null) {
                category.Name = categoryName;
            }

            pair = properties.FirstOrDefault(o => o.Key.EqualsIgnoreCase("ParentId"));
            var parentId = pair.Value;

            // A blank value leaves the category's existing ParentId unchanged.
            if (!parentId.IsBlank()) {
                category.ParentId = new Guid(parentId);
            }

            properties.Remove("Category");

            foreach (var categoryAttributeTypeKey in properties.Where(o => o.Key.StartsWith("Collection.AttributeTypeId", StringComparison.OrdinalIgnoreCase)).ToArray()) {
                // An existing link for this category and attribute type is reused; otherwise a new
                // one is built.
                var categoryAttributeType = categoryAttributeTypeRepository.GetByNaturalKey(category.Id, new Guid(categoryAttributeTypeKey.Value));

                if (categoryAttributeType == null) {
                    categoryAttributeType = new CategoryAttributeType {
                        CategoryId = category.Id,
                        AttributeTypeId = new Guid(categoryAttributeTypeKey.Value)
                    };
                }

                // The Contains check stops the same link from being added twice when it is already
                // loaded in the collection.
                if (!category.CategoryAttributeTypes.Contains(categoryAttributeType)) {
                    category.CategoryAttributeTypes.Add(categoryAttributeType);
                }

                properties.Remove(categoryAttributeTypeKey.Key);
            }

            foreach (var crossSell in properties.Where(o => o.Key.StartsWith("Collection.CrossSellId", StringComparison.OrdinalIgnoreCase)).ToArray()) {
                var crossSellProduct = productRepository.Get(crossSell.Value);
                // The "CrossSell" list value is looked up by exact name for every product; if it
                // is missing, the row fails.
                var crossSellSystemListValue = systemListValueRepository.GetTable().FirstOrDefault(o => o.Name == "CrossSell");

                if (crossSellSystemListValue is null) {
                    throw new DataException("CrossSell is not a valid system list value.");
                }

                // An existing link matching list value, product and category is reused; a new link
                // starts with SortOrder 0.
                var categoryRelatedProduct =
                    categoryRelatedProductRepository.GetTable().FirstOrDefault(
                        o => o.SystemListValueId == crossSellSystemListValue.Id && o.ProductId == crossSellProduct.Id && o.CategoryId == category.Id) ??
                    new CategoryRelatedProduct {
                        SystemListValueId = crossSellSystemListValue.Id,
                        ProductId = crossSellProduct.Id,
                        CategoryId = category.Id,
                        SortOrder = 0
                    };

                if (!category.CategoryRelatedProducts.Contains(categoryRelatedProduct)) {
                    category.CategoryRelatedProducts.Add(categoryRelatedProduct);
                }

                properties.Remove(crossSell.Key);
            }

            foreach (var accessory in properties.Where(o => o.Key.StartsWith("Collection.AccessoryId", StringComparison.OrdinalIgnoreCase)).ToArray()) {
                var accessoryProduct = productRepository.Get(accessory.Value);
                // Same as the cross-sell loop, but against the "Accessory" list value.
                var accessorySystemListValue = systemListValueRepository.GetTable().FirstOrDefault(o => o.Name == "Accessory");

                if (accessorySystemListValue is null) {
                    throw new DataException("Accessory is not a valid system list value.");
                }

                var categoryRelatedProduct =
                    categoryRelatedProductRepository.GetTable().FirstOrDefault(
                        o => o.SystemListValueId == accessorySystemListValue.Id && o.ProductId == accessoryProduct.Id && o.CategoryId == category.Id) ??
                    new CategoryRelatedProduct {
                        SystemListValueId = accessorySystemListValue.Id,
                        ProductId = accessoryProduct.Id,
                        CategoryId = category.Id,
                        SortOrder = 0
                    };

                if (!category.CategoryRelatedProducts.Contains(categoryRelatedProduct)) {
                    category.CategoryRelatedProducts.Add(categoryRelatedProduct);
                }

                properties.Remove(accessory.Key);
            }

            // Escaping guarantees three ':'-separated parts. Each part is trimmed and then
            // unescaped, so a colon inside a name survives the round trip.
            foreach (var specificationKeyValue in properties.Where(o => o.Key.StartsWith("Collection.Specification", StringComparison.OrdinalIgnoreCase)).ToArray()) {
                var specificationData = specificationKeyValue.Value.Split(':').Select(o => UnescapeSpecificationPart(o.Trim())).ToArray();
                var specificationName = specificationData[0];
                var specificationValue = specificationData[1];
                var specificationDefaultContent = specificationData[2];

                // An existing specification is matched by exact, case-sensitive name; its value is
                // overwritten.
                var specification = category.Specifications.FirstOrDefault(o => o.Name == specificationName);
                if (specification is null) {
                    // A new specification gets its own content manager named "Specification" to
                    // hold its default content.
                    specification = new Specification {
                        Name = specificationName,
                        ContentManager = new ContentManager {
                            Name = "Specification"
                        }
                    };
                }

                specification.Value = specificationValue;

                if (!category.Specifications.Contains(specification)) {
                    category.Specifications.Add(specification);
                }

                // The default content text is converted by DataContentHelper into content
                // properties and written to the specification. The job parameter
                // "IgnoreBlankFields" counts as set only when it equals "true", ignoring case.
                var defaultContentKeyValue = new Dictionary<string, string> { { "CurrentDefaultContent", specificationDefaultContent } };
                var newContentKeyValue = this.DataContentHelper.GetContentProperties(defaultContentKeyValue, this.UnitOfWork);
                var contentProperties = new Dictionary<string, string> { { newContentKeyValue.Key, newContentKeyValue.Value } };
                var ignoreBlankFields = this.GetJobDefinitionParameter("IgnoreBlankFields").EqualsIgnoreCase("true");

                this.DataContentHelper.ProcessContent(contentProperties, specification, this.UnitOfWork, ignoreBlankFields);

                properties.Remove(specificationKeyValue.Key);
            }
        }

        /// <summary>
        /// "Id" is dropped in GetStoredEntity when its value is blank; otherwise "websiteId" and
        /// the category path identify the row.
        /// </summary>
        protected override IEnumerable<string> GetPrimaryKeyColumns(string entityName) => new[] { "Id", "websiteId", "category" };

        /// <summary>
        /// For an entity name like "X.Y", the type comes from property Y of X; a plain name is used
        /// as the type name. A non-blank Id must match a stored entity, or DataException is thrown.
        /// </summary>
        protected override IBusinessObject GetStoredEntity(string entityName, IEnumerable<string> keyFields, Dictionary<string, string> spreadsheetValues) {
            var propertyName = entityName.Split('.').Select(o => o.Trim()).ToList();
            var entityTypeName = propertyName.Count > 1 ? this.EntityDefinitionHelper.GetPropertyTypeName(propertyName[0], propertyName[1]) : propertyName[0];
            var entityType = this.UnitOfWork.DataProvider.GetTypeForClassName(entityTypeName);
            var repository = this.UnitOfWork.GetRepository(entityType);
            var keyFieldList = keyFields.ToList();

            if (keyFieldList.Contains("Id", StringComparer.OrdinalIgnoreCase)) {
                if (!spreadsheetValues.FirstOrDefault(o => o.Key.EqualsIgnoreCase("Id")).Value.IsBlank()) {
                    var key = new Guid(spreadsheetValues.FirstOrDefault(o => o.Key.EqualsIgnoreCase("Id")).Value);
                    var storedEntityById = repository.GetAsBusinessObject(key);

                    if (storedEntityById == null) {
                        throw new DataException($"Unable to find Category with id {key}");
                    }

                    return storedEntityById;
                }

                keyFieldList.Remove("Id");
            }

            // Blank levels are filled from CategoryNames, and non-blank ones are stored back, in
            // the same way as in GetParentId.
            var categoryHierarchyVariableValues = spreadsheetValues.FirstOrDefault(o => o.Key.EqualsIgnoreCase("Category")).Value.TrimEnd(':').Split(':').Select(o => o.Trim()).ToArray();

            if (categoryHierarchyVariableValues.Any(o => o.IsBlank())) {
                for (var i = 0; i < categoryHierarchyVariableValues.Count(); i++) {
                    if (categoryHierarchyVariableValues[i].IsBlank()) {
                        categoryHierarchyVariableValues[i] = this.CategoryNames.ToArray()[i];
                    } else {
                        this.CategoryNames[i] = categoryHierarchyVariableValues[i];
                    }
                }
            } else {
                for (var i = 0; i < categoryHierarchyVariableValues.Count(); i++) {
                    this.CategoryNames[i] = categoryHierarchyVariableValues[i];
                }
            }

            // The Guid constructor throws if the "websiteId" column is not a GUID.
            var websiteId = new Guid(spreadsheetValues.FirstOrDefault(o => o.Key.EqualsIgnoreCase("websiteId")).Value);
            Guid? parentId = null;
            IBusinessObject lastCategory = new Category();

            // Once a level is not found, the walk stops and no stored category is returned.
            foreach (var name in categoryHierarchyVariableValues.Where(o => o != null)) {
                // Each level is looked up under the previous level's Id, starting from a null
                // parent, so "Tools:Power" finds Power only beneath Tools.
                lastCategory = this.GetCategory(repository, websiteId, parentId, name);
                parentId = lastCategory?.Id;
                if (lastCategory == null) {
                    break;
                }
            }

            // The final category is loaded again by Id through the repository instead of returning
            // the cached object.
            return lastCategory != null ? repository.GetAsBusinessObject(lastCategory.Id) : null;
        }

        /// <summary>
        /// The cache key joins website, parent and name, e.g. "{websiteId}:{powerId}:Drills". A
        /// top-level lookup has an empty parent segment.
        /// </summary>
        private IBusinessObject GetCategory(IRepository repository, Guid websiteId, Guid? parentId, string name) {
            var key = $"{websiteId}:{parentId}:{name}";
            if (parentCategories.TryGetValue(key, out var result)) {
                return result;
            }

            result = repository.GetByNaturalKeyAsBusinessObject(websiteId, parentId, name);
            if (result != null) {
                parentCategories.Add(key, result);
            }

            return result;
        }

        /// <summary>
        /// '%' is escaped before ':' so that a literal "%3A" becomes "%253A" and does not turn into
        /// ':' when unescaped. A null part becomes empty.
        /// </summary>
        private static string EscapeSpecificationPart(string value) => (value ?? string.Empty).Replace("%", "%25").Replace(":", "%3A");

        /// <summary>
        /// Reverses the escape in the opposite order: "%253A" has no "%3A", so only "%25" is
        /// replaced, giving "%3A" back.
        /// </summary>
        private static string UnescapeSpecificationPart(string value) => value.Replace("%3A", ":").Replace("%25", "%");

        /// <summary>
        /// A category-product link is inserted only if it does not exist, so re-importing the same
        /// pair adds no duplicate row. The job creator is recorded as CreatedBy and ModifiedBy.
        /// Every other child type goes to the base implementation.
        /// </summary>
        protected override void AddChildObject(Type parentType, string propertyName, object destination, object childObject) {
            if (destination is Category category && childObject is Product product) {
                this.UnitOfWork.DataProvider.SqlExecuteNonQuery(
                    @"IF NOT EXISTS(SELECT 1 FROM CategoryProduct WHERE CategoryId = @CategoryId AND ProductId = @ProductId)
                        INSERT INTO CategoryProduct(CategoryId, ProductId, CreatedBy, ModifiedBy) VALUES (@CategoryId, @ProductId, @Username, @Username)",
                    new Collection<IDbDataParameter> {
                        new SqlParameter("CategoryId", category.Id),
                        new SqlParameter("ProductId", product.Id),
                        new SqlParameter("Username", this.IntegrationJob.CreatedBy)
                    },
                    90,
                    true);
            } else {
                base.AddChildObject(parentType, propertyName, destination, childObject);
            }
        }
    }
}
