/*
 * Applies PIM publish data, delivered as DataSets of named tables, to Commerce entities: attribute
 * types and their values, category trees and their attribute links, products with their child
 * collections, and category and product translations. Lookups, creation, deletion and collection
 * syncing go through the injected refresh entity manager, which the public Process methods call
 * row by row, with ProcessPageBreak calls at the end of most datasets and around several deletes.
 * Product translations instead go straight to SQL Server over two ADO.NET connections that
 * bulk-copy rows into session temp tables, then merge into TranslationProperty and insert into
 * Content. Cell values are read through ParseColumnValue, which falls back to a default for
 * missing or unparsable columns, and the optional job logger receives warnings and fatal messages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using Jalnotec.Admin;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Core.SystemSetting.Groups.Integration;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Integration.WebService.Interfaces;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.FieldMap;
using Jalnotec.Integration.JalteNo.Interfaces;
using Newtonsoft.Json;
using Jalnotec.Common.Providers;

namespace Jalnotec.Integration.JalteNo.Services
{
    /// <summary>
    /// Holds no per-call state apart from the optional job logger, so each public Process method
    /// works only from its DataSet argument, the entity manager and the connector settings; the
    /// caller picks the method that matches the dataset it received.
    /// </summary>
    public class JalteNoRefreshService : IJalteNoRefreshService, IDependency
    {
        /// <summary>
        /// PIM product property that carries product HTML. GetPropertyName maps it to the
        /// ContentManager property, and the translation pass sends it to the Content table rather
        /// than TranslationProperty. The C# checks ignore case; the SQL filter compares it with
        /// &lt;&gt; under the database collation.
        /// </summary>
        private const string ProductContentPropertyName = "ProductContent";
        /// <summary>
        /// Literal text PIM sends in place of an empty value; parent numbers, specification values
        /// and entity-typed property values equal to it, ignoring case, are treated as blank.
        /// </summary>
        private const string NullValue = "null";

        private readonly IEntityDefinitionProvider entityDefinitionProvider;
        private readonly IJalteNoRefreshEntityManager jalteNoRefreshEntityManager;
        private readonly IntegrationConnectorSettings integrationConnectorSettings;
        private readonly IUnitOfWorkFactory unitOfWorkFactory;
        /// <summary>
        /// Neither constructor sets it, so it stays null until SetJobLogger is called; every use
        /// goes through ?. and messages are dropped while no logger is set.
        /// </summary>
        private IJobLogger jobLogger;

        /// <summary>
        /// Resolves the unit of work factory from the global DependencyLocator when constructed and
        /// otherwise behaves like the four-argument constructor.
        /// </summary>
        [Obsolete("Use ctor(IEntityDefinitionProvider, IJalteNoRefreshEntityManager, IntegrationConnectorSettings, IUnitOfWorkFactory) instead")]
        public JalteNoRefreshService(IEntityDefinitionProvider entityDefinitionProvider, IJalteNoRefreshEntityManager jalteNoRefreshEntityManager, IntegrationConnectorSettings integrationConnectorSettings)
            : this(entityDefinitionProvider, jalteNoRefreshEntityManager, integrationConnectorSettings, Jalnotec.Common.Dependencies.DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>())
        {
        }
        /// <summary>
        /// Stores the collaborators as given, without checks; the unit of work factory is only used
        /// by the product translation pass.
        /// </summary>
        public JalteNoRefreshService(IEntityDefinitionProvider entityDefinitionProvider, IJalteNoRefreshEntityManager jalteNoRefreshEntityManager, IntegrationConnectorSettings integrationConnectorSettings, IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.entityDefinitionProvider = entityDefinitionProvider;
            this.jalteNoRefreshEntityManager = jalteNoRefreshEntityManager;
            this.integrationConnectorSettings = integrationConnectorSettings;
            this.unitOfWorkFactory = unitOfWorkFactory;
        }

        /// <summary>
        /// Applies PIM property audit rows. Rows mapped to _Attribute create, update or retire
        /// AttributeType records and their values; other rows set SyncToPim on the matching product
        /// PropertyConfiguration. The PropertyTranslation table, when present, is processed after
        /// all audit rows so that attribute types created or renamed above can be found by name.
        /// The PropertyAudit table is read without a null check, so it must be present.
        /// </summary>
        public void ProcessPropertyAuditDataSet(DataSet dataSet)
        {
            DataTable propertyAuditDataTable = dataSet.Tables["PropertyAudit"];
            DataTable propertyTranslationDataTable = dataSet.Tables["PropertyTranslation"];
            // Fetched once and reused for every non-attribute row; its Id scopes the
            // PropertyConfiguration lookup to product properties.
            EntityConfiguration productEntityConfiguration = jalteNoRefreshEntityManager.GetEntity<EntityConfiguration>("product");
            foreach (DataRow propertyAuditDataRow in propertyAuditDataTable.Rows)
            {
                // Computed for every row, even for new properties; with the group-attributes
                // setting on, OldDisplayName is used instead of OldName.
                string oldPropertyName = GetAttributeName(
                    ParseColumnValue(propertyAuditDataRow, "OldName", string.Empty),
                    ParseColumnValue(propertyAuditDataRow, "OldDisplayName", string.Empty));
                // ParseColumnValue<bool> uses bool.TryParse, so "True" or "false" parse while "1"
                // or an empty cell fall back to false.
                bool isDeleted = ParseColumnValue(propertyAuditDataRow, "IsDeleted", false);
                bool isExternallyManaged = ParseColumnValue(propertyAuditDataRow, "IsExternallyManaged", false);
                string mappedToField = ParseColumnValue(propertyAuditDataRow, "MappedToField", string.Empty);

                // EqualsIgnoreCase, so "_attribute" also selects the attribute branch; any other
                // value, including an empty or missing MappedToField, is handled as a field
                // mapping.
                if (mappedToField.EqualsIgnoreCase("_Attribute"))
                {
                    if (isDeleted)
                    {
                        // Looked up by the old name because the audit row describes the property
                        // as it existed before the change.
                        var attributeType = jalteNoRefreshEntityManager.GetEntity<AttributeType>(oldPropertyName);
                        if (attributeType != null)
                        {
                            jalteNoRefreshEntityManager.ProcessPageBreak();
                            // When DeleteEntity returns false, the attribute type is kept and only
                            // IsActive is cleared.
                            if (jalteNoRefreshEntityManager.DeleteEntity(attributeType))
                            {
                                jalteNoRefreshEntityManager.ProcessPageBreak();
                            }
                            else
                            {
                                attributeType.IsActive = false;
                            }
                        }
                    }
                    else
                    {
                        // GetOrCreateEntity keyed by the new name means a rename in PIM produces a
                        // new AttributeType when none exists under that name; the record under the
                        // old name is not touched in this branch.
                        var propertyName = GetAttributeName(
                            ParseColumnValue(propertyAuditDataRow, "NewName", string.Empty),
                            ParseColumnValue(propertyAuditDataRow, "NewDisplayName", string.Empty));
                        var attributeType = jalteNoRefreshEntityManager.GetOrCreateEntity<AttributeType>(propertyName);
                        // IsActive is set back to true so a type that was only deactivated after a
                        // refused delete becomes active again when PIM republishes it. Each flag
                        // below is false when its column is missing or unparsable.
                        attributeType.IsActive = true;
                        attributeType.Name = propertyName;
                        attributeType.Label = ParseColumnValue(propertyAuditDataRow, "NewDisplayName", string.Empty);
                        attributeType.IsFilter = ParseColumnValue(propertyAuditDataRow, "IsFilter", false);
                        attributeType.IsComparable = ParseColumnValue(propertyAuditDataRow, "IsComparable", false);
                        attributeType.IsSearchable = ParseColumnValue(propertyAuditDataRow, "IsSearchable", false);
                        attributeType.IncludeOnProduct = ParseColumnValue(propertyAuditDataRow, "IncludeOnProduct", false);
                        // Value changes run after the type's own fields are set, against this same
                        // attributeType instance and its AttributeValues collection.
                        ProcessAttributeValues(attributeType, propertyAuditDataRow);
                    }
                }
                else
                {
                    // Non-attribute rows can carry IsDeleted too; an AttributeType under the old
                    // name is removed or deactivated the same way, and when none exists the row is
                    // skipped entirely, including the SyncToPim update below.
                    if (isDeleted)
                    {
                        jalteNoRefreshEntityManager.ProcessPageBreak();
                        var attributeType = jalteNoRefreshEntityManager.GetEntity<AttributeType>(oldPropertyName);
                        if (attributeType == null)
                        {
                            continue;
                        }

                        if (jalteNoRefreshEntityManager.DeleteEntity(attributeType))
                        {
                            jalteNoRefreshEntityManager.ProcessPageBreak();
                        }
                        else
                        {
                            attributeType.IsActive = false;
                        }
                    }

                    // Reached by live rows and by deleted rows whose attribute type existed; the
                    // lookup uses the product configuration Id and the commerce field named in
                    // MappedToField.
                    var propertyConfiguration = jalteNoRefreshEntityManager.GetEntity<PropertyConfiguration>(productEntityConfiguration.Id, mappedToField);
                    if (propertyConfiguration == null)
                    {
                        jobLogger?.Warning($"Could not find mapped property \"{mappedToField}\" for PIM property \"{oldPropertyName}\".");
                    }
                    else
                    {
                        // SyncToPim mirrors whether PIM reports the property as externally
                        // managed; a missing or unparsable IsExternallyManaged cell sets it to
                        // false.
                        propertyConfiguration.SyncToPim = isExternallyManaged;
                    }
                }
            }

            // The translation table is optional and is skipped when the dataset does not include
            // it.
            if (propertyTranslationDataTable != null)
            {
                ProcessPropertyTranslationTable(propertyTranslationDataTable);
            }

            // A closing ProcessPageBreak follows all audit rows and the translation pass.
            jalteNoRefreshEntityManager.ProcessPageBreak();
        }

        /// <summary>
        /// Replaces rather than merges the translations of every attribute type named in the table:
        /// it builds the new TranslationProperty list, deletes all existing translations whose
        /// parent is one of those types or any of their values, then creates the new list. A type
        /// that appears in the table loses any translation not re-sent, while types absent from the
        /// table keep theirs.
        /// </summary>
        private void ProcessPropertyTranslationTable(DataTable propertyTranslationTable)
        {
            List<TranslationProperty> translationPropertiesToCreateOrUpdate = new List<TranslationProperty>();
            List<TranslationProperty> translationPropertiesToDelete = new List<TranslationProperty>();
            // Ids of each attribute type seen plus all of its values; a type's ids are added once,
            // guarded by the Contains check below.
            List<Guid> managedAttributeTypeAndValueIds = new List<Guid>();

            foreach (DataRow dataRow in propertyTranslationTable.Rows)
            {
                var propertyName = ParseColumnValue(dataRow, "PropertyName", string.Empty);
                // Rows without a property name are ignored.
                if (string.IsNullOrEmpty(propertyName))
                {
                    continue;
                }

                // The translation row's PropertyName is used as the attribute name directly,
                // without GetAttributeName.
                var attributeType = jalteNoRefreshEntityManager.GetEntity<AttributeType>(propertyName);
                if (attributeType == null)
                {
                    jobLogger?.Warning($"Could not find AttributeType for PIM property \"{propertyName}\".");
                    continue;
                }

                // The row's Key decides whether the translation targets the type's label or one of
                // its values.
                var language = jalteNoRefreshEntityManager.GetEntity<Language>(ParseColumnValue(dataRow, "Language", string.Empty));
                var key = ParseColumnValue(dataRow, "Key", string.Empty);

                // Example: three rows for Color, whose values are Red and Blue, add the ids of
                // Color, Red and Blue on the first row only; the later rows find Color's id and
                // skip.
                if (!managedAttributeTypeAndValueIds.Contains(attributeType.Id))
                {
                    managedAttributeTypeAndValueIds.Add(attributeType.Id);
                    foreach (AttributeValue attributeValue in attributeType.AttributeValues)
                    {
                        managedAttributeTypeAndValueIds.Add(attributeValue.Id);
                    }
                }

                // Ordinal and case-sensitive: only the exact key "displayname" targets the
                // attribute type's label, and every other key is treated as an attribute value.
                if (string.CompareOrdinal(key, "displayname") == 0)
                {
                    CreateTranslationProperty("attributeType", "label", attributeType.Id, language.Id, dataRow, translationPropertiesToCreateOrUpdate);
                }
                else
                {
                    // The key must equal an existing value's Value exactly, since First throws
                    // InvalidOperationException when none matches.
                    var attributeValueEntity = attributeType.AttributeValues.First(o => o.Value == key);
                    CreateTranslationProperty("attributeValue", "value", attributeValueEntity.Id, language.Id, dataRow, translationPropertiesToCreateOrUpdate);
                }
            }

            // Existing translations are gathered only after every row is read, so the parent id
            // list is complete before anything is deleted.
            foreach (var managedAttributeTypeAndValueId in managedAttributeTypeAndValueIds)
            {
                translationPropertiesToDelete.AddRange(jalteNoRefreshEntityManager.GetTranslationPropertiesByParentId(managedAttributeTypeAndValueId));
            }

            foreach (var translationPropertyEntity in translationPropertiesToDelete)
            {
                jalteNoRefreshEntityManager.DeleteEntity(translationPropertyEntity);
            }

            // Deletes are issued before CreateOrUpdateTranslationProperties, with a
            // ProcessPageBreak between them.
            jalteNoRefreshEntityManager.ProcessPageBreak();
            jalteNoRefreshEntityManager.CreateOrUpdateTranslationProperties(translationPropertiesToCreateOrUpdate);
        }

        /// <summary>
        /// The attributeTypeId parameter becomes ParentId and receives an attribute value id when
        /// parentTable is attributeValue. CreatedBy and ModifiedBy hold the current admin profile
        /// id when an admin context with a profile exists, otherwise "PIM". The translated text is
        /// the row's Value, empty when the column is missing.
        /// </summary>
        private void CreateTranslationProperty(string parentTable, string name, Guid attributeTypeId, Guid languageId, DataRow propertyTranslationRow, List<TranslationProperty> translationProperties)
        {
            var translationProperty = new TranslationProperty
            {
                ParentTable = parentTable,
                ParentId = attributeTypeId,
                Name = name,
                TranslatedValue = ParseColumnValue(propertyTranslationRow, "Value", string.Empty),
                LanguageId = languageId,
                CreatedBy = AdminContext.Current?.UserProfile?.Id.ToString() ?? "PIM",
                CreatedOn = DateTime.Now,
                ModifiedBy = AdminContext.Current?.UserProfile?.Id.ToString() ?? "PIM",
                ModifiedOn = DateTime.Now
            };
            translationProperties.Add(translationProperty);
        }

        /// <summary>
        /// Applies category tree audit rows to every website listed on the row: each id and name
        /// pair resolves to a commerce website, the category carrying the row's CategoryTreeId is
        /// found there, and it is deleted, updated or created. A row whose Websites and
        /// WebsiteNames counts differ logs a fatal message and throws, stopping the remaining rows.
        /// The CategoryTreeAudit table must be present.
        /// </summary>
        public void ProcessCategoryTreeAuditDataSet(DataSet dataSet)
        {
            foreach (DataRow categoryTreeAuditDataRow in dataSet.Tables["CategoryTreeAudit"].Rows)
            {
                Guid[] websiteIds = ParseWebsiteIds(categoryTreeAuditDataRow);
                string[] websiteNames = ParseWebsiteNames(categoryTreeAuditDataRow);

                // Example: Websites "id1,id2" with WebsiteNames "North~South" give two pairs,
                // while "id1" with "North~South" gives 1 against 2 and throws. Empty entries are
                // dropped before counting, so "id1,,id2" still counts two.
                if (websiteIds.Length != websiteNames.Length)
                {
                    jobLogger?.Fatal("Unable to generate websiteKeyValue due to mismatched count of WebsiteIds and WebsiteNames");
                    throw new ArgumentOutOfRangeException("The count of WebsiteIds and WebsiteNames are not equal");
                }
                var websiteKeyValuePairs = GetWebsiteKeyValuePairs(websiteIds, websiteNames);
                foreach (var websiteKeyValuePair in websiteKeyValuePairs)
                {
                    // GetWebsiteId receives both the id and the name of the pair.
                    var websiteId = jalteNoRefreshEntityManager.GetWebsiteId(websiteKeyValuePair);
                    // A missing or unparsable CategoryTreeId yields Guid.Empty.
                    var categoryTreeId = ParseColumnValue(categoryTreeAuditDataRow, "CategoryTreeId", Guid.Empty);
                    var category = jalteNoRefreshEntityManager.GetCategory(websiteId, categoryTreeId);
                    if (ParseColumnValue(categoryTreeAuditDataRow, "IsDeleted", false))
                    {
                        // Deleting a category that does not exist on this website does nothing;
                        // either way the loop moves on to the next website.
                        if (category != null)
                        {
                            jalteNoRefreshEntityManager.ProcessPageBreak();
                            jalteNoRefreshEntityManager.DeleteEntity(category);
                            jalteNoRefreshEntityManager.ProcessPageBreak();
                        }
                        continue;
                    }

                    var categoryName = ParseColumnValue(categoryTreeAuditDataRow, "NewName", string.Empty);
                    // Guid? with a null default: an empty or unparsable NewParentId means a root
                    // category.
                    var parentCategoryTreeId = ParseColumnValue<Guid?>(categoryTreeAuditDataRow, "NewParentId", null);
                    var parentCategory = parentCategoryTreeId != null ? jalteNoRefreshEntityManager.GetCategory(websiteId, parentCategoryTreeId.Value) : null;
                    // Resolution order: the category already linked by tree id, then one on the
                    // same website with the same parent and name, then a new one for this tree id.
                    // The name lookup reuses an existing category under that parent that was not
                    // found by tree id.
                    category = category ?? jalteNoRefreshEntityManager.GetEntity<Category>(websiteId, parentCategory?.Id, categoryName) ?? jalteNoRefreshEntityManager.CreateCategory(websiteId, categoryTreeId);

                    // When PIM names a parent that is not found on this website, the category is
                    // still saved as a root, since Parent becomes null below, and a warning is
                    // logged.
                    if (parentCategoryTreeId != null && parentCategory == null)
                    {
                        jobLogger?.Warning($"Unable to assign parent category for {categoryName}!");
                    }
                    category.Parent = parentCategory;
                    category.ParentId = parentCategory?.Id;
                    // Stamping PimCategoryId lets later audit rows, the translation pass and
                    // product-category linking find this category by tree id.
                    category.PimCategoryId = categoryTreeId;
                    category.Name = categoryName;
                    category.ShortDescription = categoryName;
                    category.UrlSegment = ParseColumnValue(categoryTreeAuditDataRow, "UrlSegment", string.Empty);
                    category.SortOrder = ParseColumnValue(categoryTreeAuditDataRow, "DisplaySequence", 0);
                    // Image path and alt text keep their current values when the column is absent,
                    // but a present empty cell overwrites them with an empty string, since
                    // ParseColumnValue falls back only for missing columns.
                    category.SmallImagePath = ParseColumnValue(categoryTreeAuditDataRow, "ImageUrlSmall", category.SmallImagePath);

                    var imageUrlLargeOriginal = ParseColumnValue(categoryTreeAuditDataRow, "ImageUrlLargeOriginal", category.LargeImagePath);
                    var imageUrlLarge = ParseColumnValue(categoryTreeAuditDataRow, "ImageUrlLarge", category.LargeImagePath);
                    // The large image prefers ImageUrlLargeOriginal when it is not blank. Example:
                    // Original "" and Large "/img/l.jpg" give "/img/l.jpg", while both columns
                    // absent keep the current LargeImagePath.
                    category.LargeImagePath = imageUrlLargeOriginal.IsNotBlank() ? imageUrlLargeOriginal : imageUrlLarge;

                    category.ImageAltText = ParseColumnValue(categoryTreeAuditDataRow, "ImageAltText", category.ImageAltText);
                    category.ExcludeFromRecommendations = ParseColumnValue(categoryTreeAuditDataRow, "ExcludedFromDynamicRecommendations", false);
                    // A missing or unparsable ActivateOn activates the category now, per
                    // DateTimeProvider; a missing DeactivateOn clears any existing deactivation
                    // date.
                    category.ActivateOn = ParseColumnValue(categoryTreeAuditDataRow, "ActivateOn", DateTimeProvider.Current.Now);
                    category.DeactivateOn = ParseColumnValue(categoryTreeAuditDataRow, "DeactivateOn", default(DateTimeOffset?));
                    category.MetaDescription = ParseColumnValue(categoryTreeAuditDataRow, "MetaDescription", string.Empty);
                    category.MetaKeywords = ParseColumnValue(categoryTreeAuditDataRow, "MetaKeywords", string.Empty);
                    category.OpenGraphTitle = ParseColumnValue(categoryTreeAuditDataRow, "OpenGraphTitle", string.Empty);
                    category.OpenGraphUrl = ParseColumnValue(categoryTreeAuditDataRow, "OpenGraphUrl", string.Empty);
                    category.OpenGraphImage = ParseColumnValue(categoryTreeAuditDataRow, "OpenGraphImage", string.Empty);
                    category.PageTitle = ParseColumnValue(categoryTreeAuditDataRow, "PageTitle", string.Empty);
                    // The description is written to the category's content manager rather than to
                    // a field.
                    jalteNoRefreshEntityManager.GetOrCreateContent(category.ContentManager, ParseColumnValue(categoryTreeAuditDataRow, "Description", string.Empty));
                }
            }

            jalteNoRefreshEntityManager.ProcessPageBreak();
        }

        /// <summary>
        /// Links or unlinks attribute types on categories per website, with the same website
        /// pairing and count check as the tree audit. A website is skipped for the row when the
        /// category or the attribute type is not found, so this dataset never creates categories or
        /// attribute types, only CategoryAttributeType links.
        /// </summary>
        public void ProcessCategoryTreePropertyAuditDataSet(DataSet dataSet)
        {
            foreach (DataRow categoryTreePropertyAuditDataRow in dataSet.Tables["CategoryTreePropertyAudit"].Rows)
            {
                Guid[] websiteIds = ParseWebsiteIds(categoryTreePropertyAuditDataRow);
                string[] websiteNames = ParseWebsiteNames(categoryTreePropertyAuditDataRow);

                if (websiteIds.Length != websiteNames.Length)
                {
                    jobLogger?.Fatal("Unable to generate websiteKeyValue due to mismatched count of WebsiteIds and WebsiteNames");
                    throw new ArgumentOutOfRangeException("The count of WebsiteIds and WebsiteNames are not equal");
                }
                var websiteKeyValuePairs = GetWebsiteKeyValuePairs(websiteIds, websiteNames);
                foreach (var websiteKeyValuePair in websiteKeyValuePairs)
                {
                    var websiteId = jalteNoRefreshEntityManager.GetWebsiteId(websiteKeyValuePair);
                    var category = jalteNoRefreshEntityManager.GetCategory(websiteId, ParseColumnValue(categoryTreePropertyAuditDataRow, "CategoryTreeId", Guid.Empty));
                    if (category == null)
                    {
                        continue;
                    }

                    // Uses the same name or display name choice as the other attribute lookups, so
                    // the setting must match how the attribute types were named when created.
                    var attributeTypeName = GetAttributeName(ParseColumnValue(categoryTreePropertyAuditDataRow, "PropertyName", string.Empty), ParseColumnValue(categoryTreePropertyAuditDataRow, "PropertyDisplayName", string.Empty));
                    var attributeType = jalteNoRefreshEntityManager.GetEntity<AttributeType>(attributeTypeName);
                    if (attributeType == null)
                    {
                        continue;
                    }

                    // The link is keyed by category id and attribute type id.
                    var categoryAttributeType = jalteNoRefreshEntityManager.GetEntity<CategoryAttributeType>(category.Id, attributeType.Id);
                    if (ParseColumnValue(categoryTreePropertyAuditDataRow, "IsDeleted", false))
                    {
                        if (categoryAttributeType != null)
                        {
                            jalteNoRefreshEntityManager.ProcessPageBreak();
                            jalteNoRefreshEntityManager.DeleteEntity(categoryAttributeType);
                            jalteNoRefreshEntityManager.ProcessPageBreak();
                        }
                        continue;
                    }

                    // A new or existing link is made active and takes the row's SortOrder, 0 when
                    // missing or unparsable.
                    categoryAttributeType = categoryAttributeType ?? jalteNoRefreshEntityManager.CreateEntity<CategoryAttributeType>(category.Id, attributeType.Id);
                    categoryAttributeType.IsActive = true;
                    categoryAttributeType.SortOrder = ParseColumnValue(categoryTreePropertyAuditDataRow, "SortOrder", 0);
                }
            }

            jalteNoRefreshEntityManager.ProcessPageBreak();
        }

        /// <summary>
        /// Processes categories first so they exist before products are linked, then each product
        /// through its child tables, and finally the bulk translation pass. The Product entity
        /// definition is fetched once for the BRARETIA_Admin role and decides which product
        /// properties are applied. GetCategories and GetProducts are lazy iterators, so each entity
        /// is resolved just before its tables are processed.
        /// </summary>
        public void ProcessProductDataSet(DataSet dataSet)
        {
            List<Category> modifiedCategories = new List<Category>();

            foreach (Category category in GetCategories(dataSet.Tables["Category"]))
            {
                // Both category tables are filtered per category by its full colon-separated path
                // name.
                ProcessCategoryDataTable(category, dataSet.Tables["Category"]);
                ProcessCategoryAttributeDataTable(category, dataSet.Tables["CategoryAttribute"]);
                modifiedCategories.Add(category);
            }

            // Only properties present in this role's Product definition are written; the others
            // are skipped in ProcessProductPropertyDataTable.
            EntityDefinitionDto productEntityDefinition = entityDefinitionProvider.GetByNameForRoles("Product", new List<string> { "BRARETIA_Admin" });
            foreach (Product product in GetProducts(dataSet.Tables["Product"]))
            {
                ProcessProductDataTable(product, dataSet.Tables["Product"]);
                ProcessProductPropertyDataTable(product, dataSet.Tables["ProductProperty"], productEntityDefinition);

                // Rows with an empty Value, including DBNull, are removed from the shared
                // ProductAttribute table before attribute syncing, so a blank PIM value is left
                // out of the product's attribute list instead of becoming an empty AttributeValue.
                // The pass runs inside the product loop, and after the first product no empty rows
                // remain to remove.
                var emptyStringRows = new List<DataRow>();
                if (dataSet.Tables["ProductAttribute"] != null)
                {
                    foreach (DataRow row in dataSet.Tables["ProductAttribute"].Rows)
                    {
                        if (string.IsNullOrEmpty(row["Value"].ToString()))
                        {                            
                            emptyStringRows.Add(row);
                        }
                    }
                    foreach (DataRow rows in emptyStringRows)
                    {
                        dataSet.Tables["ProductAttribute"].Rows.Remove(rows);
                        
                    }
                    // AcceptChanges commits the pending row changes on the table.
                    dataSet.Tables["ProductAttribute"].AcceptChanges();
                }
                ProcessProductAttributeDataTable(product, dataSet.Tables["ProductAttribute"]);                

                ProcessProductSpecificationDataTable(product, dataSet.Tables["ProductSpecification"]);                
                ProcessProductRelatedProductDataTable(product, dataSet.Tables["ProductRelatedProduct"]);

                if (dataSet.Tables["ProductImage"] != null)
                {
                    foreach (DataRow row in dataSet.Tables["ProductImage"].Rows)
                    {
                        // Assets whose AssetType contains "360" get UrlMedium replaced by
                        // UrlOriginal, so their medium image path becomes the original asset URL;
                        // ProcessProductImageDataTable gives them the "360" image type.
                        if (row["AssetType"].ToString().Contains("360"))
                        {
                            row["UrlMedium"] = row["UrlOriginal"].ToString();
                        }

                    }
                    dataSet.Tables["ProductImage"].AcceptChanges();
                }

                ProcessProductImageDataTable(product, dataSet.Tables["ProductImage"]);
                if (dataSet.Tables["ProductDocument"] != null)
                {
                    foreach (DataRow row in dataSet.Tables["ProductDocument"].Rows)
                    {
                        // A non-empty DisplayName replaces Name, and Name is the key
                        // ProcessProductDocumentDataTable uses to find or create the document, so
                        // documents are matched by display name whenever PIM supplies one.
                        if (!string.IsNullOrEmpty(row["DisplayName"].ToString()))
                        {
                            row["Name"] = row["DisplayName"].ToString();
                        }
                    }
                    dataSet.Tables["ProductDocument"].AcceptChanges();
                }
                ProcessProductDocumentDataTable(product, dataSet.Tables["ProductDocument"]);
                // Style traits and their values are built on the product's own style class before
                // ProductStyleTraitValue links the product to values on its style parent's class;
                // ProcessProductDataTable must run first because it sets StyleParent.
                ProcessStyleTraitDataTable(product, dataSet.Tables["StyleTrait"]);
                ProcessStyleTraitValueDataTable(product, dataSet.Tables["StyleTraitValue"]);
                ProcessProductStyleTraitValueDataTable(product, dataSet.Tables["ProductStyleTraitValue"]);
                // Category links are resolved from the CategoryProduct rows by PimCategoryId.
                ProcessCategoryProductDataTable(product, modifiedCategories, dataSet.Tables["CategoryProduct"]);
            }

            // The translation SQL joins to dbo.Product, dbo.ProductImage and dbo.Specification by
            // ERP number and name, so it sees only rows already present in the database.
            jalteNoRefreshEntityManager.ProcessPageBreak();
            ProcessProductTranslations(dataSet);
        }

        /// <summary>
        /// Writes product, image and specification translations plus product and specification
        /// content in two ADO.NET sessions. The first stages plain translations in temp tables,
        /// maps them to TranslationProperty rows and merges them; the second stages ProductContent
        /// and specification content, reads the latest Desktop revision for the default persona,
        /// and inserts new Content revisions only where the HTML changed. Temp tables live only for
        /// their connection's session, so each bulk copy and command in a block share one
        /// SqlConnection.
        /// </summary>
        private void ProcessProductTranslations(DataSet dataSet)
        {
            // Returns only when all three tables are absent; otherwise the code below reads each
            // table's Rows.
            if (dataSet.Tables["ProductPropertyTranslation"] == null && dataSet.Tables["ProductImageTranslation"] == null && dataSet.Tables["ProductSpecificationTranslation"] == null)
            {
                // no product translations to process
                return;
            }

            // Resolved before any connection opens; its Id filters existing Content to the default
            // persona and stamps new Content rows.
            var defaultPersona = unitOfWorkFactory.GetUnitOfWork().GetTypedRepository<IPersonaRepository>().GetCachedDefault();

            // use dedicated ADO.NET calls to insert into or update the TranslationProperty table since EntityManager/UnitOfWork based approach uses too much memory for bulk datasets
            using (SqlConnection sqlConnection = new SqlConnection(ConnectionStringProvider.Current.ConnectionString))
            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(sqlConnection))
            using (SqlCommand command = new SqlCommand { Connection = sqlConnection })
            {
                // The connection must be open before the temp tables are created, and they
                // disappear when it closes at the end of this using block.
                sqlConnection.Open();
                // The primary keys on the staging tables reject duplicate keys, so a dataset with
                // two rows for the same product, language and name fails the bulk copy.
                // #TranslationProperty has no key and collects rows from all three sources.
                command.CommandText = @"
CREATE TABLE #ProductPropertyTranslation
(
    ProductNumber NVARCHAR(50) NOT NULL,
    [Language] NVARCHAR(50) NOT NULL,
    [Name] NVARCHAR(100) NOT NULL,
    [Value] NVARCHAR(MAX) NULL,
    CONSTRAINT PK_ProductPropertyTranslation PRIMARY KEY (ProductNumber, [Language], [Name])
)

CREATE TABLE #ProductImagePropertyTranslation
(
    ProductNumber NVARCHAR(50) NOT NULL,
    [Language] NVARCHAR(50) NOT NULL,
    ImageName NVARCHAR(255) NOT NULL,
    [Name] NVARCHAR(100) NOT NULL,
    [Value] NVARCHAR(2048) NULL,
    CONSTRAINT PK_ProductImagePropertyTranslation PRIMARY KEY (ProductNumber, [Language], ImageName, [Name])
)

CREATE TABLE #ProductSpecificationPropertyTranslation
(
    ProductNumber NVARCHAR(50) NOT NULL,
    [Language] NVARCHAR(50) NOT NULL,
    SpecificationName NVARCHAR(100) NOT NULL,
    [Name] NVARCHAR(100) NOT NULL,
    [Value] NVARCHAR(MAX) NULL,
    CONSTRAINT PK_ProductSpecificationPropertyTranslation PRIMARY KEY (ProductNumber, [Language], SpecificationName, [Name])
)

CREATE TABLE #TranslationProperty
(
    ParentTable NVARCHAR(100) NOT NULL,
    ParentId UNIQUEIDENTIFIER NOT NULL,
    [Name] NVARCHAR(50) NOT NULL,
    TranslatedValue NVARCHAR(2048) NULL,
    LanguageId UNIQUEIDENTIFIER NOT NULL
)
";
                command.ExecuteNonQuery();

                if (dataSet.Tables["ProductPropertyTranslation"].Rows.Count > 0)
                {
                    // One SqlBulkCopy is reused for all three staging tables, so its destination
                    // and column mappings are reset before each write.
                    bulkCopy.DestinationTableName = "#ProductPropertyTranslation";
                    bulkCopy.ColumnMappings.Clear();
                    bulkCopy.ColumnMappings.Add("ProductNumber", "ProductNumber");
                    bulkCopy.ColumnMappings.Add("Language", "Language");
                    bulkCopy.ColumnMappings.Add("Name", "Name");
                    bulkCopy.ColumnMappings.Add("Value", "Value");
                    bulkCopy.WriteToServer(dataSet.Tables["ProductPropertyTranslation"]);
                }

                if (dataSet.Tables["ProductImageTranslation"].Rows.Count > 0)
                {
                    // The image table carries no property name, so a PropertyName column set to
                    // "altText" is added to the caller's DataTable and stays there; every image
                    // translation targets altText.
                    dataSet.Tables["ProductImageTranslation"].Columns.Add(new DataColumn("PropertyName", typeof(string)));
                    foreach (DataRow dataRow in dataSet.Tables["ProductImageTranslation"].Rows)
                    {
                        dataRow["PropertyName"] = "altText";
                    }

                    bulkCopy.DestinationTableName = "#ProductImagePropertyTranslation";
                    bulkCopy.ColumnMappings.Clear();
                    bulkCopy.ColumnMappings.Add("ProductNumber", "ProductNumber");
                    bulkCopy.ColumnMappings.Add("Language", "Language");
                    // Name maps to ImageName and AltText to Value, so each staged row is keyed by
                    // image name and carries the translated alt text.
                    bulkCopy.ColumnMappings.Add("Name", "ImageName");
                    bulkCopy.ColumnMappings.Add("PropertyName", "Name");
                    bulkCopy.ColumnMappings.Add("AltText", "Value");
                    bulkCopy.WriteToServer(dataSet.Tables["ProductImageTranslation"]);
                }

                if (dataSet.Tables["ProductSpecificationTranslation"].Rows.Count > 0)
                {
                    // Specification rows get "name" as property name with TranslatedName as value;
                    // the same table's TranslatedContent is staged separately in the second
                    // session.
                    dataSet.Tables["ProductSpecificationTranslation"].Columns.Add(new DataColumn("PropertyName", typeof(string)));
                    foreach (DataRow dataRow in dataSet.Tables["ProductSpecificationTranslation"].Rows)
                    {
                        dataRow["PropertyName"] = "name";
                    }

                    bulkCopy.DestinationTableName = "#ProductSpecificationPropertyTranslation";
                    bulkCopy.ColumnMappings.Clear();
                    bulkCopy.ColumnMappings.Add("ProductNumber", "ProductNumber");
                    bulkCopy.ColumnMappings.Add("Language", "Language");
                    bulkCopy.ColumnMappings.Add("Name", "SpecificationName");
                    bulkCopy.ColumnMappings.Add("PropertyName", "Name");
                    bulkCopy.ColumnMappings.Add("TranslatedName", "Value");
                    bulkCopy.WriteToServer(dataSet.Tables["ProductSpecificationTranslation"]);
                }

                // One batch: indexes the staging data, renames ProductTitle to shortDescription,
                // joins each staging table to Commerce rows by ERPNumber, language code and, for
                // images and specifications, the name, then merges into TranslationProperty. Rows
                // with no matching product, image, specification or language drop out in the inner
                // joins. ProductContent rows are excluded here and handled in the second session.
                command.CommandText = @"
CREATE INDEX IX_ProductPropertyTranslation_ByPropertyName ON #ProductPropertyTranslation ([Name]) INCLUDE (ProductNumber, [Language])
CREATE INDEX IX_TranslationProperty_NaturalKey ON #TranslationProperty (LanguageId, ParentTable, ParentId, [Name]) INCLUDE (TranslatedValue)

-- mapping from pim property names to commerce property names
UPDATE #ProductPropertyTranslation
SET [Name] = 'shortDescription'
WHERE [Name] = 'ProductTitle'

INSERT #TranslationProperty
    (ParentTable, ParentId, [Name], TranslatedValue, LanguageId)
SELECT
    ParentTable = 'product',
    ParentId = product.Id,
    translation.[Name],
    translation.[Value],
    LanguageId = lang.Id
FROM #ProductPropertyTranslation translation
JOIN dbo.Product product ON translation.ProductNumber = product.ERPNumber
JOIN dbo.[Language] lang ON translation.[Language] = lang.LanguageCode
WHERE translation.[Name] <> 'ProductContent'
UNION ALL
SELECT
    ParentTable = 'productImage',
    ParentId = [image].Id,
    translation.[Name],
    translation.[Value],
    LanguageId = lang.Id
FROM #ProductImagePropertyTranslation translation
JOIN dbo.Product product ON translation.ProductNumber = product.ERPNumber
JOIN dbo.ProductImage [image]
    ON product.Id = [image].ProductId
    AND translation.ImageName = [image].[Name]
JOIN dbo.[Language] lang ON translation.[Language] = lang.LanguageCode
UNION ALL
SELECT
    ParentTable = 'specification',
    ParentId = spec.Id,
    translation.[Name],
    translation.[Value],
    LanguageId = lang.Id
FROM #ProductSpecificationPropertyTranslation translation
JOIN dbo.Product product ON translation.ProductNumber = product.ERPNumber
JOIN dbo.[Language] lang ON translation.[Language] = lang.LanguageCode
JOIN dbo.Specification spec
    ON product.Id = spec.ProductId
    AND translation.SpecificationName = spec.[Name]
    AND spec.CategoryId IS NULL

DROP TABLE #ProductPropertyTranslation
DROP TABLE #ProductImagePropertyTranslation
DROP TABLE #ProductSpecificationPropertyTranslation

;WITH FilteredTranslationProperty AS (
    SELECT
        ParentTable,
        ParentId,
        [Name],
        TranslatedValue,
        LanguageId,
        CreatedBy,
        ModifiedOn,
        ModifiedBy
    FROM dbo.TranslationProperty
    WHERE ParentTable IN ('product', 'productImage', 'specification')
)
MERGE FilteredTranslationProperty AS [target]
USING (
    SELECT
        ParentTable,
        ParentId,
        [Name],
        TranslatedValue,
        LanguageId
    FROM #TranslationProperty) AS source
        (ParentTable,
        ParentId,
        [Name],
        [Value],
        LanguageId)
    ON [target].ParentTable = source.ParentTable
    AND [target].ParentId = source.ParentId
    AND [target].[Name] = source.[Name]
    AND [target].LanguageId = source.LanguageId
WHEN MATCHED AND source.[Value] IS NOT NULL AND [target].TranslatedValue <> source.[Value] THEN
    UPDATE
    SET [target].TranslatedValue = source.[Value],
        [target].ModifiedOn = @now,
        [target].ModifiedBy = 'Pim Publish'
WHEN MATCHED AND source.[Value] IS NULL THEN
    DELETE
WHEN NOT MATCHED AND source.[Value] IS NOT NULL THEN
    INSERT
        (ParentTable, ParentId, [Name], TranslatedValue, LanguageId, CreatedBy, ModifiedOn, ModifiedBy)
    VALUES
        (source.ParentTable, source.ParentId, source.[Name], source.[Value], source.LanguageId, 'Pim Publish', @now, 'Pim Publish');

DROP TABLE #TranslationProperty
";
                // Only this batch runs inside the transaction; the bulk copies above were written
                // to the temp tables before it. The MERGE updates a row whose non-null value
                // differs, deletes it when the new value is NULL, and inserts non-null values,
                // stamping 'Pim Publish' and @now.
                using (var transaction = sqlConnection.BeginTransaction())
                {
                    command.Transaction = transaction;
                    // @now comes from DateTimeProvider rather than the SQL Server clock.
                    command.Parameters.AddWithValue("now", DateTimeProvider.Current.Now);
                    command.ExecuteNonQuery();
                    transaction.Commit();
                }
            }

            // by separating these concerns, we can get away with less memory being used at a time since the ProductPropertyTranslation rows will be disposed separately
            using (SqlConnection sqlConnection = new SqlConnection(ConnectionStringProvider.Current.ConnectionString))
            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(sqlConnection))
            using (SqlCommand command = new SqlCommand { Connection = sqlConnection })
            {
                sqlConnection.Open();
                // #Content is keyed by manager, language and revision and holds the next-revision
                // rows computed in C# before they are copied into dbo.Content.
                command.CommandText = @"
CREATE TABLE #ProductContentTranslation
(
    ProductNumber NVARCHAR(50) NOT NULL,
    [Language] NVARCHAR(50) NOT NULL,
    [Value] NVARCHAR(MAX) NULL,
    CONSTRAINT PK_ProductContentTranslation PRIMARY KEY (ProductNumber, [Language])
)

CREATE TABLE #ProductSpecificationContentTranslation
(
    ProductNumber NVARCHAR(50) NOT NULL,
    [Language] NVARCHAR(50) NOT NULL,
    SpecificationName NVARCHAR(100) NOT NULL,
    [Value] NVARCHAR(MAX) NULL,
    CONSTRAINT PK_ProductSpecificationContentTranslation PRIMARY KEY (ProductNumber, [Language], SpecificationName)
)

CREATE TABLE #Content
(
    ContentManagerId UNIQUEIDENTIFIER NOT NULL,
    Html NVARCHAR(MAX) NOT NULL,
    Revision INT NOT NULL,
    LanguageId UNIQUEIDENTIFIER NOT NULL,
    CONSTRAINT PK_Content PRIMARY KEY (ContentManagerId, LanguageId, Revision)
)
";
                command.ExecuteNonQuery();
                // One scratch DataTable is reused: first for the ProductContent rows, then, after
                // its rows and columns are cleared, for the computed new revisions.
                var extractedTranslationPreserveTable = new DataTable();
                extractedTranslationPreserveTable.Columns.AddRange(new[]
                {
                    new DataColumn("ProductNumber", typeof(string)),
                    new DataColumn("Language", typeof(string)),
                    new DataColumn("Value", typeof(string)) { AllowDBNull = true }
                });

                // Picks ProductContent rows, ignoring case, out of the product property
                // translations; the first session left them out of TranslationProperty.
                foreach (DataRow dataRow in dataSet.Tables["ProductPropertyTranslation"].Rows)
                {
                    if (dataRow.Field<string>("Name").EqualsIgnoreCase(ProductContentPropertyName))
                    {
                        var extractedDataRow = extractedTranslationPreserveTable.NewRow();
                        extractedDataRow["ProductNumber"] = dataRow["ProductNumber"];
                        extractedDataRow["Language"] = dataRow["Language"];
                        extractedDataRow["Value"] = dataRow["Value"];
                        extractedTranslationPreserveTable.Rows.Add(extractedDataRow);
                    }
                }

                if (extractedTranslationPreserveTable.Rows.Count > 0)
                {
                    bulkCopy.DestinationTableName = "#ProductContentTranslation";
                    bulkCopy.ColumnMappings.Clear();
                    bulkCopy.ColumnMappings.Add("ProductNumber", "ProductNumber");
                    bulkCopy.ColumnMappings.Add("Language", "Language");
                    bulkCopy.ColumnMappings.Add("Value", "Value");
                    bulkCopy.WriteToServer(extractedTranslationPreserveTable);
                }

                // Clearing rows and columns drops the staged content before the reader runs and
                // lets the table take the revision columns.
                extractedTranslationPreserveTable.Rows.Clear();
                extractedTranslationPreserveTable.Columns.Clear();
                // Specification content comes from the TranslatedContent column, keyed by
                // specification name.
                if (dataSet.Tables["ProductSpecificationTranslation"].Rows.Count > 0)
                {
                    bulkCopy.DestinationTableName = "#ProductSpecificationContentTranslation";
                    bulkCopy.ColumnMappings.Clear();
                    bulkCopy.ColumnMappings.Add("ProductNumber", "ProductNumber");
                    bulkCopy.ColumnMappings.Add("Language", "Language");
                    bulkCopy.ColumnMappings.Add("Name", "SpecificationName");
                    bulkCopy.ColumnMappings.Add("TranslatedContent", "Value");
                    bulkCopy.WriteToServer(dataSet.Tables["ProductSpecificationTranslation"]);
                }


                // Reads existing Desktop content of the default persona in each target language,
                // paired with the new value; only managers that already have such content appear,
                // one row per stored revision.
                command.CommandText = @"
SELECT
    product.ContentManagerId,
    content.Html,
    NewHtml = translation.[Value],
    content.Revision,
    LanguageId = lang.Id
FROM #ProductContentTranslation translation
JOIN dbo.Product product ON translation.ProductNumber = product.ERPNumber
JOIN dbo.[Language] lang ON translation.[Language] = lang.LanguageCode
JOIN dbo.Content content
    ON product.ContentManagerId = content.ContentManagerId
    AND content.DeviceType = 'Desktop'
    AND content.PersonaId = @defaultPersonaId
    AND lang.Id = content.LanguageId
UNION ALL
SELECT
    spec.ContentManagerId,
    content.Html,
    NewHtml = translation.[Value],
    content.Revision,
    LanguageId = lang.Id
FROM #ProductSpecificationContentTranslation translation
JOIN dbo.Product product ON translation.ProductNumber = product.ERPNumber
JOIN dbo.[Language] lang ON translation.[Language] = lang.LanguageCode
JOIN dbo.Specification spec
    ON product.Id = spec.ProductId
    AND translation.SpecificationName = spec.[Name]
    AND spec.CategoryId IS NULL
JOIN dbo.Content content
    ON spec.ContentManagerId = content.ContentManagerId
    AND content.DeviceType = 'Desktop'
    AND content.PersonaId = @defaultPersonaId
    AND lang.Id = content.LanguageId
";
                // The parameter stays on the command, and the final insert batch also uses
                // @defaultPersonaId.
                command.Parameters.AddWithValue("defaultPersonaId", defaultPersona.Id);
                // Keyed by content manager and language, holding the highest revision seen with
                // its stored and new HTML.
                var existingContentsMap = new Dictionary<(Guid ContentManagerId, Guid LanguageId), (int Revision, string Html, string NewHtml)>();
                using (var reader = command.ExecuteReader())
                {
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            var contentManagerId = reader.GetGuid(0);
                            var originalHtml = reader.IsDBNull(1) ? null : reader.GetString(1);
                            var newHtml = reader.IsDBNull(2) ? null : reader.GetString(2);
                            var revision = reader.GetInt32(3);
                            var languageId = reader.GetGuid(4);

                            var key = (contentManagerId, languageId);
                            // Example: rows for one manager and language with revisions 2, 5 and 3
                            // leave revision 5 and its Html in the map; an equal revision keeps
                            // the row read first.
                            if (!existingContentsMap.TryGetValue(key, out var existingContent))
                            {
                                existingContentsMap.Add(key, (revision, originalHtml, newHtml));
                            }
                            else if (existingContent.Revision < revision)
                            {
                                existingContentsMap[key] = (revision, originalHtml, newHtml);
                            }
                        }
                    }
                }

                extractedTranslationPreserveTable.Columns.AddRange(new[]
                {
                    new DataColumn("ContentManagerId", typeof(Guid)),
                    new DataColumn("Html", typeof(string)),
                    new DataColumn("Revision", typeof(int)),
                    new DataColumn("LanguageId", typeof(Guid))
                });

                foreach (var content in existingContentsMap)
                {
                    // A revision is staged only when the new value is non-null and the stored Html
                    // differs from the HTML-decoded new value; the undecoded NewHtml is what gets
                    // stored. Example: stored revision 5 "<p>Hi</p>" against NewHtml
                    // "&lt;p&gt;Hi&lt;/p&gt;" decodes equal and is skipped, while NewHtml
                    // "<p>Hello</p>" stages revision 6.
                    if (content.Value.NewHtml != null && content.Value.Html != HttpUtility.HtmlDecode(content.Value.NewHtml))
                    {
                        var extractedDataRow = extractedTranslationPreserveTable.NewRow();
                        extractedDataRow["ContentManagerId"] = content.Key.ContentManagerId;
                        extractedDataRow["Html"] = content.Value.NewHtml;
                        extractedDataRow["Revision"] = content.Value.Revision + 1;
                        extractedDataRow["LanguageId"] = content.Key.LanguageId;
                        extractedTranslationPreserveTable.Rows.Add(extractedDataRow);
                    }
                }

                bulkCopy.DestinationTableName = "#Content";
                bulkCopy.ColumnMappings.Clear();
                bulkCopy.ColumnMappings.Add("ContentManagerId", "ContentManagerId");
                bulkCopy.ColumnMappings.Add("Html", "Html");
                bulkCopy.ColumnMappings.Add("Revision", "Revision");
                bulkCopy.ColumnMappings.Add("LanguageId", "LanguageId");
                // Runs even when nothing was staged, writing no rows in that case.
                bulkCopy.WriteToServer(extractedTranslationPreserveTable);
                extractedTranslationPreserveTable.Rows.Clear();
                extractedTranslationPreserveTable.Columns.Clear();

                // The final batch first inserts revision 1 for each translated manager and
                // language that has no Content row at all, of any device or persona, then inserts
                // the staged next revisions from #Content. The two sets cannot overlap, since
                // staged revisions came only from managers that already had Desktop content for
                // the default persona in that language.
                command.CommandText = @"
;WITH combined AS (
    SELECT
        product.ContentManagerId,
        translation.[Value],
        LanguageId = lang.Id
    FROM #ProductContentTranslation translation
    JOIN dbo.Product product ON translation.ProductNumber = product.ERPNumber
    JOIN dbo.[Language] lang ON translation.[Language] = lang.LanguageCode
    UNION ALL
    SELECT
        spec.ContentManagerId,
        translation.[Value],
        LanguageId = lang.Id
    FROM #ProductSpecificationContentTranslation translation
    JOIN dbo.Product product ON translation.ProductNumber = product.ERPNumber
    JOIN dbo.[Language] lang ON translation.[Language] = lang.LanguageCode
    JOIN dbo.Specification spec
        ON product.Id = spec.ProductId
        AND translation.SpecificationName = spec.[Name]
        AND spec.CategoryId IS NULL
),
newContent AS (
    SELECT
        combined.ContentManagerId,
        combined.[Value],
        combined.LanguageId
    FROM combined
    WHERE NOT EXISTS (
        SELECT 1
        FROM dbo.Content content
        WHERE content.ContentManagerId = combined.ContentManagerId
            AND content.LanguageId = combined.LanguageId
    )
)
INSERT dbo.Content
    (ContentManagerId,
    [Name],
    Html,
    SubmittedForApprovalOn,
    ApprovedOn,
    PublishToProductionOn,
    CreatedByAdminUserProfileId,
    ApprovedByAdminUserProfileId,
    Revision,
    DeviceType,
    PersonaId,
    LanguageId,
    CreatedBy,
    ModifiedOn,
    ModifiedBy)
SELECT
    ContentManagerId,
    'New Revision',
    [Value],
    @now,
    @now,
    @now,
    @currentAdminUserId,
    @currentAdminUserId,
    1,
    'Desktop',
    @defaultPersonaId,
    LanguageId,
    'Pim Publish',
    @now,
    'Pim Publish'
FROM newContent

DROP TABLE #ProductContentTranslation
DROP TABLE #ProductSpecificationContentTranslation

INSERT dbo.Content
    (ContentManagerId,
    [Name],
    Html,
    SubmittedForApprovalOn,
    ApprovedOn,
    PublishToProductionOn,
    CreatedByAdminUserProfileId,
    ApprovedByAdminUserProfileId,
    Revision,
    DeviceType,
    PersonaId,
    LanguageId,
    CreatedBy,
    ModifiedOn,
    ModifiedBy)
SELECT
    ContentManagerId,
    'New Revision',
    Html,
    @now,
    @now,
    @now,
    @currentAdminUserId,
    @currentAdminUserId,
    Revision,
    'Desktop',
    @defaultPersonaId,
    LanguageId,
    'Pim Publish',
    @now,
    'Pim Publish'
FROM #Content
";
                using (var transaction = sqlConnection.BeginTransaction())
                {
                    command.Transaction = transaction;
                    // @currentAdminUserId is NULL when there is no admin context or profile;
                    // @defaultPersonaId was added before the reader query.
                    command.Parameters.AddWithValue("now", DateTimeProvider.Current.Now);
                    command.Parameters.AddWithValue("currentAdminUserId", (object)AdminContext.Current?.UserProfile?.Id ?? DBNull.Value);
                    command.ExecuteNonQuery();
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Builds TranslationProperty rows for category fields and image alt text from two optional
        /// tables, and writes description content per language directly. Each row applies to every
        /// commerce category with that PimCategoryId, one per website. Nothing is deleted first,
        /// and the list goes to CreateOrUpdateTranslationProperties only when it has entries.
        /// </summary>
        public void ProcessCategoryTranslationDataSet(DataSet dataSet)
        {
            DataTable categoryTranslationDataTable = dataSet.Tables["CategoryTranslation"];
            DataTable categoryImageTranslationDataTable = dataSet.Tables["CategoryImageTranslation"];
            List<TranslationProperty> translationPropertiesToCreateOrUpdate = new List<TranslationProperty>();
            string categoryTranslationParentTable = "category";

            if (categoryTranslationDataTable != null)
            {
                foreach (DataRow categoryTranslationDataRow in categoryTranslationDataTable.Rows)
                {
                    // default(Guid) stands in for a missing or unparsable CategoryId.
                    var pimCategoryId = ParseColumnValue(categoryTranslationDataRow, "CategoryId", default(Guid));
                    var categories = jalteNoRefreshEntityManager.GetCategoriesByPimCategoryId(pimCategoryId);
                    // The language comes from the row's Language cell, with null passed when the
                    // column is missing.
                    var languageId = jalteNoRefreshEntityManager.GetLanguage(ParseColumnValue(categoryTranslationDataRow, "Language", (string)null)).Id;
                    foreach (var category in categories)
                    {
                        MapTranslationProperty(translationPropertiesToCreateOrUpdate, category.Id, categoryTranslationParentTable, languageId, categoryTranslationDataRow, "Name");
                        MapTranslationProperty(translationPropertiesToCreateOrUpdate, category.Id, categoryTranslationParentTable, languageId, categoryTranslationDataRow, "UrlSegment");
                        MapTranslationProperty(translationPropertiesToCreateOrUpdate, category.Id, categoryTranslationParentTable, languageId, categoryTranslationDataRow, "PageTitle");
                        MapTranslationProperty(translationPropertiesToCreateOrUpdate, category.Id, categoryTranslationParentTable, languageId, categoryTranslationDataRow, "MetaDescription");
                        MapTranslationProperty(translationPropertiesToCreateOrUpdate, category.Id, categoryTranslationParentTable, languageId, categoryTranslationDataRow, "MetaKeywords");
                        MapTranslationProperty(translationPropertiesToCreateOrUpdate, category.Id, categoryTranslationParentTable, languageId, categoryTranslationDataRow, "OpenGraphTitle");
                        MapTranslationProperty(translationPropertiesToCreateOrUpdate, category.Id, categoryTranslationParentTable, languageId, categoryTranslationDataRow, "OpenGraphUrl");
                        // Description content is written per category and language, with a null
                        // value when the column is missing.
                        jalteNoRefreshEntityManager.GetOrCreateContent(category.ContentManager, ParseColumnValue(categoryTranslationDataRow, "Description", (string)null), languageId);
                    }
                }
            }

            if (categoryImageTranslationDataTable != null)
            {
                foreach (DataRow categoryImageTranslationDataRow in categoryImageTranslationDataTable.Rows)
                {
                    var pimCategoryId = ParseColumnValue(categoryImageTranslationDataRow, "CategoryId", default(Guid));
                    var categories = jalteNoRefreshEntityManager.GetCategoriesByPimCategoryId(pimCategoryId);
                    var languageId = jalteNoRefreshEntityManager.GetLanguage(ParseColumnValue(categoryImageTranslationDataRow, "Language", (string)null)).Id;
                    foreach (var category in categories)
                    {
                        // Alt text is stored under parent table "category", and
                        // MapTranslationProperty renames AltText to imageAltText.
                        MapTranslationProperty(translationPropertiesToCreateOrUpdate, category.Id, categoryTranslationParentTable, languageId, categoryImageTranslationDataRow, "AltText");
                    }
                }
            }

            if (translationPropertiesToCreateOrUpdate.Any())
            {
                jalteNoRefreshEntityManager.CreateOrUpdateTranslationProperties(translationPropertiesToCreateOrUpdate);
            }
        }

        /// <summary>
        /// Adds one translation for the named column, or nothing when the cell is blank or missing.
        /// The switch turns Name into shortDescription and AltText into imageAltText, and other
        /// names such as UrlSegment stay as they are. Example: PageTitle "Drills" for category C
        /// adds parent category C, name PageTitle, value "Drills".
        /// </summary>
        private void MapTranslationProperty(List<TranslationProperty> translations, Guid parentId, string parentTable, Guid languageId, DataRow categoryTranslationDataRow, string name)
        {
            var propertyValue = ParseColumnValue(categoryTranslationDataRow, name, (string)null);
            if (propertyValue.IsBlank())
            {
                return;
            }

            var translationProperty = new TranslationProperty
            {
                Name = name switch
                {
                    "Name" => "shortDescription",
                    "AltText" => "imageAltText",
                    _ => name,
                },
                LanguageId = languageId,
                ParentId = parentId,
                ParentTable = parentTable,
                TranslatedValue = propertyValue,
                CreatedBy = "Pim Publish",
                ModifiedBy = "Pim Publish"
            };
            translations.Add(translationProperty);
        }

        /// <summary>
        /// Replaces the logger for every later Process call; passing null silences logging again.
        /// </summary>
        public void SetJobLogger(IJobLogger jobLogger)
        {
            this.jobLogger = jobLogger;
        }

        /// <summary>
        /// Rewrites add and remove pairs of the same value into one unchanged entry so
        /// ProcessAttributeValues treats a moved value as a sort-order update instead of delete
        /// plus create. Each entry with an empty OldValue and a non-empty NewValue is matched to
        /// the first entry whose non-empty OldValue equals that NewValue; the added entry takes
        /// that OldValue and the matched entry is removed. The list passed in is changed and
        /// returned.
        /// </summary>
        private List<dynamic> UpdateSortValue(List<dynamic> valueBags)
        {
            List<dynamic> removeVauleBags = new List<dynamic>();
            foreach (var valueBag in valueBags)
            {
                // Example: [{OldValue "", NewValue "Red", SortOrder 2}, {OldValue "Red", NewValue
                // "", SortOrder 1}] becomes [{OldValue "Red", NewValue "Red", SortOrder 2}], so
                // Red keeps its record and takes sort order 2.
                if (string.IsNullOrEmpty(Convert.ToString(valueBag.OldValue)) && !string.IsNullOrEmpty(Convert.ToString(valueBag.NewValue)))
                {
                    foreach (var valueBag1 in valueBags)
                    {
                        if (!string.IsNullOrEmpty(Convert.ToString(valueBag1.OldValue)) && Convert.ToString(valueBag.NewValue) == Convert.ToString(valueBag1.OldValue))
                        {
                            valueBag.OldValue = valueBag1.OldValue;
                            removeVauleBags.Add(valueBag1);
                            break;
                        }
                    }
                }
            }
            // Removal waits until both loops finish, since removing from valueBags while
            // enumerating it would throw.
            if(removeVauleBags.Any())
            {
                foreach ( var valueBag in removeVauleBags)
                {
                    valueBags.Remove(valueBag);
                }
            }
            return valueBags;
        }
        /// <summary>
        /// mapping all the AttributeValues for an AttributeType from source(PIM) to target (Commerce)
        /// </summary>
        /// <param name="attributeType"></param>
        /// <param name="propertyAuditDataRow"></param>
        private void ProcessAttributeValues(AttributeType attributeType, DataRow propertyAuditDataRow)
        {
            // StringValueBagChanges is a JSON array whose entries are read dynamically through
            // OldValue, NewValue and SortOrder.
            var valueBags = JsonConvert.DeserializeObject<List<dynamic>>(ParseColumnValue(propertyAuditDataRow, "StringValueBagChanges", string.Empty));
            valueBags = UpdateSortValue(valueBags);
            foreach (var stringValueBagChange in valueBags)
            {
                // Equal old and new text means only the position changed; the value lookup ignores
                // case, and a value not found is skipped.
                if (Convert.ToString(stringValueBagChange.OldValue) == Convert.ToString(stringValueBagChange.NewValue))
                {
                    //handle attribute value sort order updates
                    var attributeValue = attributeType.AttributeValues
                        .FirstOrDefault(o => o.Value.Equals(stringValueBagChange.OldValue.ToString(), StringComparison.OrdinalIgnoreCase));
                    if (attributeValue != null)
                    {
                        attributeValue.SortOrder = Convert.ToInt32(stringValueBagChange.SortOrder);
                        jalteNoRefreshEntityManager.UpdateAttributeValue(attributeValue);
                    }
                }
                else if (string.IsNullOrEmpty(stringValueBagChange.NewValue.ToString()))
                {
                    // delete old value mapping, if any
                    var existingAttributeValueToBeDeleted = attributeType.AttributeValues
                        .FirstOrDefault(o => o.Value.Equals(stringValueBagChange.OldValue.ToString(), StringComparison.OrdinalIgnoreCase));
                    if (existingAttributeValueToBeDeleted != null)
                    {
                        // Removed from the in-memory collection as well as deleted, so later
                        // entries in the same change list no longer find it.
                        attributeType.AttributeValues.Remove(existingAttributeValueToBeDeleted);
                        jalteNoRefreshEntityManager.DeleteEntity(existingAttributeValueToBeDeleted);
                    }
                }
                else
                {
                    // Rename or add: the old and the new value are both looked up, ignoring case,
                    // before anything changes.
                    var existingAttributeValueToBeDeleted = attributeType.AttributeValues
                        .FirstOrDefault(o => o.Value.Equals(stringValueBagChange.OldValue.ToString(), StringComparison.OrdinalIgnoreCase));
                    var existingAttributeValue = attributeType.AttributeValues
                        .FirstOrDefault(o => o.Value.Equals(stringValueBagChange.NewValue.ToString(), StringComparison.OrdinalIgnoreCase));
                    // When no value has the new text, one is created active with the entry's
                    // SortOrder and added to the collection so later entries can match it.
                    if (existingAttributeValue == null)
                    {
                        // create new attribute value
                        existingAttributeValue = jalteNoRefreshEntityManager.CreateEntity<AttributeValue>(attributeType.Id, stringValueBagChange.NewValue.ToString());
                        existingAttributeValue.Value = stringValueBagChange.NewValue.ToString();
                        existingAttributeValue.SortOrder = stringValueBagChange.SortOrder;
                        existingAttributeValue.IsActive = true;
                        attributeType.AttributeValues.Add(existingAttributeValue);
                    }

                    // rename old attribute value to new attribute value
                    if (existingAttributeValueToBeDeleted == existingAttributeValue)
                    {
                        // Old and new text find the same record only when they differ in case
                        // alone, such as "red" to "Red"; the record is kept and its text recased.
                        existingAttributeValue.Value = stringValueBagChange.NewValue.ToString();
                    }
                    else if (existingAttributeValueToBeDeleted != null)
                    {
                        // Otherwise products pointing at the old value are moved to the existing
                        // or new value before the old one is deleted, so a rename onto a value
                        // that already exists merges the two.
                        var productAttributeValues = jalteNoRefreshEntityManager.GetProductAttributeValuesByAttributeId(existingAttributeValueToBeDeleted.Id);
                        if (productAttributeValues != null)
                        {
                            foreach (var productAttributeValue in productAttributeValues)
                            {
                                productAttributeValue.AttributeValueId = existingAttributeValue.Id;
                            }
                        }
                        jalteNoRefreshEntityManager.DeleteEntity(existingAttributeValueToBeDeleted);
                    }
                }
            }
        }

        /// <summary>
        /// Copies Category table fields onto one category from rows whose CategoryName equals its
        /// full colon path; with several matching rows the last wins. DeactivateOn is cleared when
        /// missing, while image paths, alt text and ActivateOn keep their current values when the
        /// column is absent.
        /// </summary>
        private void ProcessCategoryDataTable(Category category, DataTable categoryDataTable)
        {
            if (categoryDataTable == null)
            {
                return;
            }

            var dataRows = DataRowsForCategory(categoryDataTable, category);
            foreach (var categoryDataRow in dataRows)
            {
                // An unparsable or missing CategoryTreeId sets PimCategoryId to null.
                category.PimCategoryId = ParseColumnValue<Guid?>(categoryDataRow, "CategoryTreeId", null);
                category.SortOrder = ParseColumnValue(categoryDataRow, "DisplaySequence", 0);
                category.UrlSegment = ParseColumnValue(categoryDataRow, "UrlSegment", string.Empty);
                category.SmallImagePath = ParseColumnValue(categoryDataRow, "ImageUrlSmall", category.SmallImagePath);
                category.LargeImagePath = ParseColumnValue(categoryDataRow, "ImageUrlLarge", category.LargeImagePath);
                category.ImageAltText = ParseColumnValue(categoryDataRow, "ImageAltText", category.ImageAltText);
                category.ActivateOn = ParseColumnValue(categoryDataRow, "ActivateOn", category.ActivateOn);
                category.DeactivateOn = ParseColumnValue(categoryDataRow, "DeactivateOn", default(DateTimeOffset?));
            }
        }

        /// <summary>
        /// Collects, creating when needed, an AttributeType and a CategoryAttributeType link for
        /// each row of this category, then syncs the category's collection against that list.
        /// </summary>
        private void ProcessCategoryAttributeDataTable(Category category, DataTable categoryAttributeDataTable)
        {
            if (categoryAttributeDataTable == null)
            {
                return;
            }

            var allCategoryAttributes = new List<CategoryAttributeType>();
            foreach (DataRow categoryAttributeDataRow in DataRowsForCategory(categoryAttributeDataTable, category))
            {
                var attributeTypeName = GetAttributeName(
                    ParseColumnValue(categoryAttributeDataRow, "Name", string.Empty),
                    ParseColumnValue(categoryAttributeDataRow, "DisplayName", string.Empty));
                // Attribute types named here are created when missing, whether or not any product
                // uses them.
                var attributeType = jalteNoRefreshEntityManager.GetOrCreateEntity<AttributeType>(attributeTypeName);
                var categoryAttributeType = jalteNoRefreshEntityManager.GetOrCreateEntity<CategoryAttributeType>(category.Id, attributeType.Id);
                allCategoryAttributes.Add(categoryAttributeType);
            }
            jalteNoRefreshEntityManager.SyncCollection(category.CategoryAttributeTypes, allCategoryAttributes, true);
        }

        /// <summary>
        /// Applies title, URL segment and deactivation date, and links the style parent named in
        /// the Parent column, creating that parent product by ERP number when it does not exist. A
        /// blank or "null" Parent sets StyleParentId to null.
        /// </summary>
        private void ProcessProductDataTable(Product product, DataTable productDataTable)
        {
            if (productDataTable == null)
            {
                return;
            }

            var dataRows = DataRowsForProduct(productDataTable, product);
            foreach (var productDataRow in dataRows)
            {
                product.ShortDescription = ParseColumnValue(productDataRow, "ProductTitle", string.Empty);
                product.UrlSegment = ParseColumnValue(productDataRow, "UrlSegment", string.Empty);
                product.DeactivateOn = ParseColumnValue(productDataRow, "DeactivateOn", default(DateTimeOffset?));

                var styleParentErpNumber = ParseColumnValue(productDataRow, "Parent", string.Empty);
                if (styleParentErpNumber.IsBlank() || styleParentErpNumber.EqualsIgnoreCase(NullValue))
                {
                    product.StyleParentId = null;
                }
                else
                {
                    // StyleParent is assigned before its Id is copied;
                    // ProcessProductStyleTraitValueDataTable depends on StyleParent being set
                    // here.
                    product.StyleParent = jalteNoRefreshEntityManager.GetOrCreateProduct(styleParentErpNumber);
                    product.StyleParentId = product.StyleParent.Id;
                }
            }
        }

        /// <summary>
        /// Properties not present in the Product definition for the BRARETIA_Admin role are skipped.
        /// ProductContent is routed to the content manager. Custom properties are stored as
        /// strings, and all others are set through the field map.
        /// </summary>
        private void ProcessProductPropertyDataTable(Product product, DataTable productPropertyDataTable, EntityDefinitionDto productEntityDefinition)
        {
            if (productPropertyDataTable == null)
            {
                return;
            }

            // Materialised once so GetPropertyValue can search this product's rows for the Brand
            // row when resolving a ProductLine.
            var productPropertyDataRows = DataRowsForProduct(productPropertyDataTable, product).ToList();

            foreach (DataRow productPropertyDataRow in productPropertyDataRows)
            {
                var propertyName = GetPropertyName(productPropertyDataRow);
                // Matched ignoring case; the definition decides whether the value goes to content,
                // a custom property or a mapped field.
                var propertyDefinition = productEntityDefinition.Properties.FirstOrDefault(o => o.Name.Equals(propertyName, StringComparison.OrdinalIgnoreCase));
                if (propertyDefinition == null)
                {
                    continue;
                }

                var propertyValue = GetPropertyValue(productEntityDefinition, propertyDefinition, productPropertyDataRow, productPropertyDataRows);
                if (propertyDefinition.PropertyType == typeof(ContentManager))
                {
                    // ProductContent was renamed to ContentManager by GetPropertyName, so its text
                    // reaches this branch and is written as product content.
                    jalteNoRefreshEntityManager.GetOrCreateContent(product.ContentManager, propertyValue?.ToString());
                }
                else if (propertyDefinition.IsCustomProperty)
                {
                    product.SetProperty(propertyName, propertyValue?.ToString());
                }
                else
                {
                    // Receives the resolved object, which may be a Vendor, Brand, ProductLine or
                    // Product entity, null, or the raw string.
                    FieldMapHelper.SetPropertyValue(typeof(Product), product, propertyName, propertyValue);
                }
            }
        }

        /// <summary>
        /// Each row names an attribute and a value: the attribute type is found or created by the
        /// configured name, its label and flags are overwritten from the row, and the value is
        /// found or created under it. The product's AttributeValues are then synced with the
        /// collected list, passing false where the specification and image syncs pass true.
        /// </summary>
        private void ProcessProductAttributeDataTable(Product product, DataTable productAttributeDataTable)
        {
            if (productAttributeDataTable == null)
            {
                return;
            }

            var attributeValues = new List<AttributeValue>();
            foreach (DataRow productAttributeDataRow in DataRowsForProduct(productAttributeDataTable, product))
            {
                var attributeTypeName = GetAttributeName(
                    ParseColumnValue(productAttributeDataRow, "Name", string.Empty),
                    ParseColumnValue(productAttributeDataRow, "DisplayName", string.Empty));
                var attributeType = jalteNoRefreshEntityManager.GetOrCreateEntity<AttributeType>(attributeTypeName);
                // Label and flags are overwritten by each product row naming this attribute, so
                // the last row processed decides them.
                attributeType.Label = ParseColumnValue(productAttributeDataRow, "DisplayName", string.Empty);
                attributeType.IsFilter = ParseColumnValue(productAttributeDataRow, "IsFilter", false);
                attributeType.IsComparable = ParseColumnValue(productAttributeDataRow, "IsComparable", false);
                attributeType.IsSearchable = ParseColumnValue(productAttributeDataRow, "IsSearchable", false);
                attributeType.IncludeOnProduct = ParseColumnValue(productAttributeDataRow, "IncludeOnProduct", false);
                var attributeValue = jalteNoRefreshEntityManager.GetOrCreateEntity<AttributeValue>(attributeType.Id, ParseColumnValue(productAttributeDataRow, "Value", string.Empty));
                attributeValues.Add(attributeValue);
            }
            jalteNoRefreshEntityManager.SyncCollection(product.AttributeValues, attributeValues, false);
        }

        /// <summary>
        /// Product-level specifications are keyed by product id, a null category id and the name. A
        /// blank or "null" value deactivates an existing specification and leaves it out of the
        /// synced list; otherwise the value becomes the specification's content.
        /// </summary>
        private void ProcessProductSpecificationDataTable(Product product, DataTable productSpecificationDataTable)
        {
            if (productSpecificationDataTable == null)
            {
                return;
            }

            var specifications = new List<Specification>();
            foreach (DataRow productSpecificationDataRow in DataRowsForProduct(productSpecificationDataTable, product))
            {
                var specificationName = ParseColumnValue(productSpecificationDataRow, "Name", string.Empty);
                var specificationValue = ParseColumnValue(productSpecificationDataRow, "Value", string.Empty);
                if (specificationValue.IsBlank() || specificationValue.EqualsIgnoreCase(NullValue))
                {
                    var deactivatedSpec = jalteNoRefreshEntityManager.GetEntity<Specification>(product.Id, null, specificationName);
                    if (deactivatedSpec != null)
                    {
                        deactivatedSpec.IsActive = false;
                    }
                }
                else
                {
                    var specification = jalteNoRefreshEntityManager.GetOrCreateEntity<Specification>(product.Id, null, specificationName);
                    specification.SortOrder = ParseColumnValue(productSpecificationDataRow, "SortOrder", 0);
                    specification.Description = ParseColumnValue(productSpecificationDataRow, "Description", string.Empty);
                    jalteNoRefreshEntityManager.GetOrCreateContent(specification.ContentManager, specificationValue);
                    specifications.Add(specification);
                }
            }
            jalteNoRefreshEntityManager.SyncCollection(product.Specifications, specifications, true);
        }

        /// <summary>
        /// Relationship names are stored as values of the ProductRelationship system list, created
        /// when absent; each link is keyed by product, related product and that value, and the
        /// related product is created by its number when missing.
        /// </summary>
        private void ProcessProductRelatedProductDataTable(Product product, DataTable productRelatedProductDataTable)
        {
            if (productRelatedProductDataTable == null)
            {
                return;
            }

            var relatedProducts = new List<ProductRelatedProduct>();
            foreach (DataRow productRelatedProductDataRow in DataRowsForProduct(productRelatedProductDataTable, product))
            {
                var relatedProduct = jalteNoRefreshEntityManager.GetOrCreateProduct(ParseColumnValue(productRelatedProductDataRow, "RelatedProductNumber", string.Empty));
                var systemList = jalteNoRefreshEntityManager.GetOrCreateEntity<SystemList>("ProductRelationship");
                var systemListValue = jalteNoRefreshEntityManager.GetOrCreateEntity<SystemListValue>(systemList.Id, ParseColumnValue(productRelatedProductDataRow, "Name", string.Empty));
                var productRelatedProduct = jalteNoRefreshEntityManager.GetOrCreateEntity<ProductRelatedProduct>(product.Id, relatedProduct.Id, systemListValue.Id);
                relatedProducts.Add(productRelatedProduct);
            }
            jalteNoRefreshEntityManager.SyncCollection(product.ProductRelatedProducts, relatedProducts, true);
        }

        /// <summary>
        /// Images are keyed by product id and SortOrder, 99 when missing or unparsable, so two rows
        /// with the same SortOrder resolve to one image filled from the later row. ImageType is
        /// "Static" only for AssetType "image" in any case; every other asset type, empty included,
        /// becomes "360".
        /// </summary>
        private void ProcessProductImageDataTable(Product product, DataTable productImageDataTable)
        {
            if (productImageDataTable == null)
            {
                return;
            }

            var productImages = new List<ProductImage>();
            foreach (DataRow productImageDataRow in DataRowsForProduct(productImageDataTable, product))
            {
                var productImage = jalteNoRefreshEntityManager.GetOrCreateEntity<ProductImage>(product.Id, ParseColumnValue(productImageDataRow, "SortOrder", 99));
                productImage.Name = ParseColumnValue(productImageDataRow, "Name", string.Empty);
                productImage.SmallImagePath = ParseColumnValue(productImageDataRow, "UrlSmall", string.Empty);
                productImage.MediumImagePath = ParseColumnValue(productImageDataRow, "UrlMedium", string.Empty);
                productImage.LargeImagePath = ParseColumnValue(productImageDataRow, "UrlLarge", string.Empty);
                productImage.AltText = ParseColumnValue(productImageDataRow, "AltText", string.Empty);
                productImage.ImageType = ParseColumnValue(productImageDataRow, "AssetType", string.Empty).ToString().Equals("image", StringComparison.InvariantCultureIgnoreCase) ? "Static" : "360";
                productImages.Add(productImage);
            }
            jalteNoRefreshEntityManager.SyncCollection(product.ProductImages, productImages, true);
        }

        /// <summary>
        /// Documents are keyed by product id and Name, which the dataset loop may have replaced
        /// with DisplayName; the language comes from the row's Language cell.
        /// </summary>
        private void ProcessProductDocumentDataTable(Product product, DataTable productDocumentDataTable)
        {
            if (productDocumentDataTable == null)
            {
                return;
            }

            var productDocuments = new List<Document>();
            foreach (DataRow productDocumentDataRow in DataRowsForProduct(productDocumentDataTable, product))
            {
                var document = jalteNoRefreshEntityManager.GetOrCreateEntity<Document>(product.Id, ParseColumnValue(productDocumentDataRow, "Name", string.Empty));
                document.Description = ParseColumnValue(productDocumentDataRow, "Description", string.Empty);
                document.FilePath = ParseColumnValue(productDocumentDataRow, "ExternalFileUrl", string.Empty);
                document.LanguageId = jalteNoRefreshEntityManager.GetLanguage(ParseColumnValue(productDocumentDataRow, "Language", string.Empty)).Id;
                document.DocumentType = ParseColumnValue(productDocumentDataRow, "Type", string.Empty);
                document.ParentTable = "Product";
                productDocuments.Add(document);
            }
            jalteNoRefreshEntityManager.SyncCollection(product.Documents, productDocuments, true);
        }

        /// <summary>
        /// Only products with StyleTrait rows get a style class: the StyleClass keyed by the
        /// product's ERP number is found or created, made active, described by the product's short
        /// description set earlier in ProcessProductDataTable, and assigned to the product. Traits
        /// are keyed by DisplayName, with Name stored as Description.
        /// </summary>
        private void ProcessStyleTraitDataTable(Product product, DataTable styleTraitDataTable)
        {
            if (styleTraitDataTable == null)
            {
                return;
            }

            var dataRows = DataRowsForProduct(styleTraitDataTable, product);
            if (!dataRows.Any())
            {
                return;
            }

            var styleClass = jalteNoRefreshEntityManager.GetOrCreateEntity<StyleClass>(product.ErpNumber);
            styleClass.Description = product.ShortDescription;
            styleClass.IsActive = true;
            product.StyleClassId = styleClass.Id;

            var styleTraits = new List<StyleTrait>();
            foreach (DataRow styleTraitDataRow in dataRows)
            {
                var styleTrait = jalteNoRefreshEntityManager.GetOrCreateEntity<StyleTrait>(styleClass.Id, ParseColumnValue(styleTraitDataRow, "DisplayName", string.Empty));
                styleTrait.Description = ParseColumnValue(styleTraitDataRow, "Name", string.Empty);
                styleTrait.SortOrder = ParseColumnValue(styleTraitDataRow, "SortOrder", 0);
                styleTraits.Add(styleTrait);
            }
            jalteNoRefreshEntityManager.SyncCollection(styleClass.StyleTraits, styleTraits, true);
        }

        /// <summary>
        /// Groups values by trait and syncs each trait's values on its own, so a trait with no rows
        /// here keeps its values. Traits are found through the style class keyed by this product's
        /// ERP number, the same key ProcessStyleTraitDataTable uses.
        /// </summary>
        private void ProcessStyleTraitValueDataTable(Product product, DataTable styleTraitValueDataTable)
        {
            if (styleTraitValueDataTable == null)
            {
                return;
            }

            // Example: rows (Color, Red), (Color, Blue) and (Size, L) give Color with [Red, Blue]
            // and Size with [L].
            var dictionary = new Dictionary<StyleTrait, List<StyleTraitValue>>();
            foreach (DataRow styleTraitValueDataRow in DataRowsForProduct(styleTraitValueDataTable, product))
            {
                var styleClass = jalteNoRefreshEntityManager.GetOrCreateEntity<StyleClass>(product.ErpNumber);
                var styleTrait = jalteNoRefreshEntityManager.GetOrCreateEntity<StyleTrait>(styleClass.Id, ParseColumnValue(styleTraitValueDataRow, "DisplayName", string.Empty));
                var styleTraitValue = jalteNoRefreshEntityManager.GetOrCreateEntity<StyleTraitValue>(styleTrait.Id, ParseColumnValue(styleTraitValueDataRow, "Value", string.Empty));
                styleTraitValue.SortOrder = ParseColumnValue(styleTraitValueDataRow, "SortOrder", 0);
                styleTraitValue.IsDefault = ParseColumnValue(styleTraitValueDataRow, "IsDefault", false);

                if (dictionary.ContainsKey(styleTrait))
                {
                    dictionary[styleTrait].Add(styleTraitValue);
                }
                else
                {
                    dictionary.Add(styleTrait, new List<StyleTraitValue> { styleTraitValue });
                }
            }

            foreach (var styleTrait in dictionary)
            {
                jalteNoRefreshEntityManager.SyncCollection(styleTrait.Key.StyleTraitValues, styleTrait.Value, true);
            }
        }

        /// <summary>
        /// Links a variant to trait values defined on its style parent's class, found through the
        /// parent's ERP number; products without a StyleParent are skipped.
        /// </summary>
        private void ProcessProductStyleTraitValueDataTable(Product product, DataTable productStyleTraitValueDataTable)
        {
            if (productStyleTraitValueDataTable == null || product.StyleParent == null)
            {
                return;
            }

            var styleTraitValues = new List<StyleTraitValue>();
            foreach (DataRow productStyleTraitValueDataRow in DataRowsForProduct(productStyleTraitValueDataTable, product))
            {
                var styleClass = jalteNoRefreshEntityManager.GetOrCreateEntity<StyleClass>(product.StyleParent.ErpNumber);
                var styleTrait = jalteNoRefreshEntityManager.GetOrCreateEntity<StyleTrait>(styleClass.Id, ParseColumnValue(productStyleTraitValueDataRow, "DisplayName", string.Empty));
                var styleTraitValue = jalteNoRefreshEntityManager.GetOrCreateEntity<StyleTraitValue>(styleTrait.Id, ParseColumnValue(productStyleTraitValueDataRow, "Value", string.Empty));
                styleTraitValues.Add(styleTraitValue);
            }
            jalteNoRefreshEntityManager.SyncCollection(product.StyleTraitValues, styleTraitValues, false);
        }

        /// <summary>
        /// Each row's CategoryTreeId can match one category per website, and all of them are added;
        /// a tree id with no commerce categories logs a warning and is skipped. The product's
        /// Categories are then synced against the collected list.
        /// </summary>
        private void ProcessCategoryProductDataTable(Product product, IEnumerable<Category> categories, DataTable categoryProductDataTable)
        {
            if (categoryProductDataTable == null)
            {
                return;
            }

            var cats = new List<Category>();
            foreach (DataRow categoryProductDataRow in DataRowsForProduct(categoryProductDataTable, product))
            {
                var pimCategoryId = ParseColumnValue(categoryProductDataRow, "CategoryTreeId", default(Guid));
                var categoriesFromDb = jalteNoRefreshEntityManager.GetCategoriesByPimCategoryId(pimCategoryId);
                if (!categoriesFromDb.Any())
                {
                    jobLogger?.Warning(string.Format("Unable to find any Categories within Commerce for PIMCategoryId: {0}", pimCategoryId));
                    continue;
                }
                cats.AddRange(categoriesFromDb);
            }
            jalteNoRefreshEntityManager.SyncCollection(product.Categories, cats, false);
        }

        /// <summary>
        /// Lazily yields one category per row and website, created when needed from website, full
        /// name and PIM id. Rows are sorted by CategoryName, so "Tools" is yielded before
        /// "Tools:Drills". The count check throws during enumeration, after categories from earlier
        /// rows have already been processed by the caller.
        /// </summary>
        private IEnumerable<Category> GetCategories(DataTable categoryDataTable)
        {
            if (categoryDataTable == null)
            {
                yield break;
            }

            var dataRows = categoryDataTable.AsEnumerable().OrderBy(o => o["CategoryName"]);
            foreach (var row in dataRows)
            {
                var categoryName = ParseColumnValue(row, "CategoryName", string.Empty);
                var websiteIds = ParseWebsiteIds(row);
                var websiteNames = ParseWebsiteNames(row);

                if (websiteIds.Length != websiteNames.Length)
                {
                    jobLogger?.Fatal("Unable to generate websiteKeyValue due to mismatched count of WebsiteIds and WebsiteNames");
                    throw new ArgumentOutOfRangeException("The count of WebsiteIds and WebsiteNames are not equal");
                }
                var websiteKeyValuePairs = GetWebsiteKeyValuePairs(websiteIds, websiteNames);
                var pimCategoryId = ParseColumnValue(row, "CategoryTreeId", Guid.Empty);
                foreach (var websiteKeyValuePair in websiteKeyValuePairs)
                {
                    var websiteId = jalteNoRefreshEntityManager.GetWebsiteId(websiteKeyValuePair);
                    yield return jalteNoRefreshEntityManager.GetOrCreateCategory(websiteId, categoryName, pimCategoryId);
                }
            }
        }

        /// <summary>
        /// Lazily yields the product for each row's ProductNumber, creating it when missing; a
        /// number in several rows is yielded, and processed, once per row.
        /// </summary>
        private IEnumerable<Product> GetProducts(DataTable productDataTable)
        {
            if (productDataTable == null)
            {
                yield break;
            }

            foreach (DataRow row in productDataTable.Rows)
            {
                yield return jalteNoRefreshEntityManager.GetOrCreateProduct(ParseColumnValue(row, "ProductNumber", string.Empty));
            }
        }

        /// <summary>
        /// Pairs ids and names by position, so callers check the lengths first. Example: [g1, g2]
        /// with ["North", "South"] yields (g1, North) and (g2, South).
        /// </summary>
        private static IEnumerable<KeyValuePair<Guid, string>> GetWebsiteKeyValuePairs(Guid[] websiteIds, string[] websiteNames)
        {
            return Enumerable.Range(0, websiteIds.ToList().Count).Select(i => new KeyValuePair<Guid, string>(websiteIds[i], websiteNames[i]));
        }

        /// <summary>
        /// Exact, case-sensitive comparison of ProductNumber with the product's ErpNumber; the
        /// query is lazy and is re-evaluated on each enumeration.
        /// </summary>
        private static EnumerableRowCollection<DataRow> DataRowsForProduct(DataTable dataTable, Product product)
        {
            return dataTable.AsEnumerable().Where(o => ParseColumnValue(o, "ProductNumber", string.Empty) == product.ErpNumber);
        }

        /// <summary>
        /// Rows must carry the full colon-joined path in CategoryName, as built by GetCategoryName.
        /// </summary>
        private static EnumerableRowCollection<DataRow> DataRowsForCategory(DataTable dataTable, Category category)
        {
            return dataTable.AsEnumerable().Where(o => ParseColumnValue(o, "CategoryName", string.Empty) == GetCategoryName(category));
        }

        /// <summary>
        /// Websites is a comma-separated list of GUIDs; empty entries are dropped, and Guid.Parse
        /// throws FormatException on a malformed entry.
        /// </summary>
        private static Guid[] ParseWebsiteIds(DataRow dataRow)
        {
            return ParseColumnValue(dataRow, "Websites", string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(o => Guid.Parse(o)).ToArray();
        }

        /// <summary>
        /// WebsiteNames is separated by tildes, with empty entries dropped.
        /// </summary>
        private static string[] ParseWebsiteNames(DataRow dataRow)
        {
            return ParseColumnValue(dataRow, "WebsiteNames", string.Empty).Split(new[] { '~' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Maps ProductContent, in any case, to the ContentManager property name; every other name
        /// passes through unchanged.
        /// </summary>
        private string GetPropertyName(DataRow productPropertyDataRow)
        {
            var propertyName = ParseColumnValue(productPropertyDataRow, "Name", string.Empty);
            return propertyName.Equals(ProductContentPropertyName, StringComparison.OrdinalIgnoreCase) ? "ContentManager" : propertyName;
        }

        /// <summary>
        /// Turns the row's raw Value into what the property needs: null for a blank or "null"
        /// entity-typed value, a found or created Vendor, Brand, ProductLine or replacement Product
        /// for those properties, and the raw string otherwise.
        /// </summary>
        private object GetPropertyValue(EntityDefinitionDto entityDefinition, PropertyDefinitionDto propertyDefinition, DataRow propertyDataRow, List<DataRow> propertyDataRows)
        {
            var rawPropertyValue = ParseColumnValue(propertyDataRow, "Value", string.Empty);
            if (typeof(EntityBase).IsAssignableFrom(propertyDefinition.PropertyType))
            {
                // empty property values might be specified if an entity in PIM was removed
                if (rawPropertyValue.IsBlank() || rawPropertyValue.EqualsIgnoreCase(NullValue))
                {
                    return null;
                }
            }

            if (propertyDefinition.PropertyType == typeof(Vendor))
            {
                var erpNumber = rawPropertyValue;
                // Vendors are keyed by the raw value, and Name is overwritten with the vendor
                // number on every pass.
                var vendor = jalteNoRefreshEntityManager.GetOrCreateEntity<Vendor>(erpNumber);
                vendor.Name = vendor.VendorNumber;
                return vendor;
            }

            if (propertyDefinition.PropertyType == typeof(Brand))
            {
                var brandName = rawPropertyValue;
                return jalteNoRefreshEntityManager.GetOrCreateBrand(brandName);
            }

            if (propertyDefinition.PropertyType == typeof(ProductLine))
            {
                var productLineName = rawPropertyValue;
                // A ProductLine needs its brand, so the product's Brand row is resolved
                // recursively by the same rules. Example: with no Brand row, brandDataRow is null,
                // ParseColumnValue returns an empty string for a null row, the blank entity value
                // gives null, and the product line is null too. This Name match is exact and
                // case-sensitive.
                var brandDataRow = propertyDataRows.FirstOrDefault(o => o.Field<string>("Name") == "Brand");
                var brandPropertyDefinition = entityDefinition.Properties.FirstOrDefault(o => o.Name.Equals("Brand", StringComparison.OrdinalIgnoreCase));
                var brande = GetPropertyValue(entityDefinition, brandPropertyDefinition, brandDataRow, propertyDataRows);
                if (brande == null)
                {
                    return null;
                }
                var productLine = jalteNoRefreshEntityManager.GetOrCreateEntity<ProductLine>(((Brand)brande).Id, productLineName);
                // UrlSegment is reset to the product line's name on every pass.
                productLine.UrlSegment = productLine.Name;
                return productLine;
            }

            // Matched by property name rather than type; the replacement product is created by
            // number when missing.
            if (propertyDefinition.Name.Equals("ReplacementProduct", StringComparison.OrdinalIgnoreCase))
            {
                var replacementProductNumber = rawPropertyValue;
                return jalteNoRefreshEntityManager.GetOrCreateProduct(replacementProductNumber);
            }

            return rawPropertyValue;
        }

        /// <summary>
        /// Builds the full path by walking Parent links up to the root and prefixing each ancestor.
        /// Example: Drills under Power Tools under Tools gives "Tools:Power Tools:Drills"; a null
        /// category gives an empty string.
        /// </summary>
        private static string GetCategoryName(Category category)
        {
            string categoryName = string.Empty;
            for (; category != null; category = category.Parent)
            {
                categoryName = category.Name + (string.IsNullOrEmpty(categoryName) ? string.Empty : ":" + categoryName);
            }
            return categoryName;
        }

        /// <summary>
        /// With JalteNoGroupAttributes on, attribute types are named by display name, otherwise by
        /// the PIM name; changing the setting changes which AttributeType records the audit,
        /// category and product lookups match.
        /// </summary>
        private string GetAttributeName(string name, string displayName)
        {
            if (!integrationConnectorSettings.JalteNoGroupAttributes)
            {
                return name;
            }
            return displayName;
        }

        /// <summary>
        /// Returns defaultValue when the row is null or lacks the column. Otherwise the cell is
        /// read as text, DBNull becoming an empty string; Guid, DateTimeOffset, bool and int use
        /// TryParse and fall back to defaultValue on failure, and any other T goes through
        /// Convert.ChangeType, so a string column yields the text itself.
        /// </summary>
        private static T ParseColumnValue<T>(DataRow dataRow, string columnName, T defaultValue)
        {
            if (dataRow?.Table.Columns.Contains(columnName) != true)
            {
                return defaultValue;
            }

            var rawColumnValue = dataRow[columnName].ToString();
            if (typeof(T) == typeof(Guid) || typeof(T) == typeof(Guid?))
            {
                if (!Guid.TryParse(rawColumnValue, out var value))
                {
                    return defaultValue;
                }

                // The nullable target is handled by boxing a plain Guid, which the cast to Guid?
                // unboxes. Example: "not-a-guid" with a null default returns null.
                return (T)Convert.ChangeType(value, typeof(Guid));
            }

            if (typeof(T) == typeof(DateTimeOffset) || typeof(T) == typeof(DateTimeOffset?))
            {
                if (!DateTimeOffset.TryParse(rawColumnValue, out var value))
                {
                    return defaultValue;
                }

                // Convert.ChangeType hands back a value already of the target type unchanged,
                // although DateTimeOffset is not IConvertible.
                return (T)Convert.ChangeType(value, typeof(DateTimeOffset));
            }

            if (typeof(T) == typeof(bool))
            {
                // Example: "True" parses to true, while "yes" or "1" return defaultValue.
                if (!bool.TryParse(rawColumnValue, out var value))
                {
                    return defaultValue;
                }

                return (T)Convert.ChangeType(value, typeof(T));
            }

            if (typeof(T) == typeof(int))
            {
                // Example: "12" gives 12, while "12.0" or an empty cell return defaultValue.
                if (!int.TryParse(rawColumnValue, out var value))
                {
                    return defaultValue;
                }

                return (T)Convert.ChangeType(value, typeof(T));
            }

            // Used for string columns; a T without a branch above that cannot be converted from a
            // string throws InvalidCastException.
            return (T)Convert.ChangeType(rawColumnValue, typeof(T));
        }
    }
}
