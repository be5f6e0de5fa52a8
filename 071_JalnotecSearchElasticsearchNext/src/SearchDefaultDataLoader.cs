/*
 * Seeds the SearchBoost table with default search weights for categories, content, products and
 * brands, plus one row for each custom property found in the entity definitions. Every row goes
 * through AddSearchBoost, which looks up the entity type name and query key and inserts only when
 * that pair is not stored yet, so a rerun adds new rows but never changes weights already in the
 * table. Field boosts are keyed with a Field_ prefix, query-type boosts keep keys such as
 * Query_Word, and custom properties are keyed Field_customProperties.<name>.
 * CleanupQueryDisplayName turns these keys into readable titles. LoadDefaultData does not save the
 * unit of work, while the public AddCustomPropertySearchBoosts does.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Data.Entities;

namespace Jalnotec.Search.ElasticsearchNext
{
    /// <summary>
    /// Ties this loader to the SearchGeneral group's SearchProviderName setting with the value
    /// ElasticsearchNext.
    /// </summary>
    [DependencySystemSetting("SearchGeneral", "SearchProviderName", "ElasticsearchNext")]
    public class SearchDefaultDataLoader : ISearchDefaultDataLoader
    {
        #region Constants
        /// <summary>
        /// Added to every field boost's query key by AddFieldSearchBoost and the custom-property
        /// path, and stripped again when a display name is derived from a key.
        /// </summary>
        private const string FieldPrefix = "Field_";
        /// <summary>
        /// Already part of the query-type keys such as Query_Word; this constant is used only to
        /// strip that part when building display names.
        /// </summary>
        private const string QueryPrefix = "Query_";
        /// <summary>
        /// Put in front of the raw display name of custom-property boosts; CleanupQueryDisplayName
        /// replaces it with the label Custom Property.
        /// </summary>
        private const string CustomPropertiesPrefix = "CustomProperties.";
        #endregion

        #region Fields
        /// <summary>
        /// Supplies the entity definitions whose properties flagged IsCustomProperty become extra
        /// boosts.
        /// </summary>
        private readonly IEntityDefinitionProvider entityDefinitionProvider;
        #endregion

        #region Constructors
        public SearchDefaultDataLoader(IEntityDefinitionProvider entityDefinitionProvider)
        {
            this.entityDefinitionProvider = entityDefinitionProvider;
        }
        #endregion

        #region ISearchDefaultDataLoader Members
        /// <summary>
        /// Adds only the standard boosts that are missing, and existing rows keep their current
        /// Value. Save is not called here, so the inserts and display-name updates stay in the unit
        /// of work for the caller to persist.
        /// </summary>
        public void LoadDefaultData(Core.Interfaces.Data.IUnitOfWork unitOfWork)
        {
            this.CreateStandardSearchBoosts(unitOfWork);
        }

        /// <summary>
        /// Refreshes only the custom-property boosts, for Category, Content and Product but not
        /// Brand, and saves once at the end. Existing keys are skipped, so only properties added
        /// since the last run produce new rows.
        /// </summary>
        public void AddCustomPropertySearchBoosts(Core.Interfaces.Data.IUnitOfWork unitOfWork)
        {
            this.AddCustomPropertySearchBoosts(unitOfWork, typeof(Category), this.entityDefinitionProvider.GetByName(nameof(Category)));
            this.AddCustomPropertySearchBoosts(unitOfWork, typeof(Content), this.entityDefinitionProvider.GetByName(nameof(Content)));
            this.AddCustomPropertySearchBoosts(unitOfWork, typeof(Product), this.entityDefinitionProvider.GetByName(nameof(Product)));

            unitOfWork.Save();
        }
        #endregion

        #region Methods
        /// <summary>
        /// The display-name cleanup runs after all the inserts. New rows already receive a cleaned
        /// name, so the cleanup matters for rows stored earlier with an empty QueryDisplayName.
        /// </summary>
        protected void CreateStandardSearchBoosts(Core.Interfaces.Data.IUnitOfWork unitOfWork)
        {
            this.CreateStandardCategorySearchBoosts(unitOfWork, this.entityDefinitionProvider.GetByName(nameof(Category)));
            this.CreateStandardContentSearchBoosts(unitOfWork, this.entityDefinitionProvider.GetByName(nameof(Content)));
            this.CreateStandardProductSearchBoosts(unitOfWork, this.entityDefinitionProvider.GetByName(nameof(Product)));
            // Brand gets query-type and field boosts but, unlike the other three types, no
            // custom-property boosts.
            this.CreateStandardBrandSearchBoosts(unitOfWork, this.entityDefinitionProvider.GetByName(nameof(Brand)));

            this.CleanupEmptyQueryDisplayNames(unitOfWork);
        }

        private void CleanupEmptyQueryDisplayNames(Core.Interfaces.Data.IUnitOfWork unitOfWork)
        {
            // Matches only exactly empty strings, so rows whose QueryDisplayName is null are not
            // selected. ToList materialises the rows before they are modified.
            var emptyQueryDisplayNames = unitOfWork.GetRepository<SearchBoost>().GetTable().Where(o => o.QueryDisplayName == string.Empty).ToList();

            foreach (var emptyQueryDisplayName in emptyQueryDisplayNames)
            {
                // The name is rebuilt from the stored key, so Query_Fuzzy becomes Fuzzy. The
                // entities are changed in place and this method does not save them.
                emptyQueryDisplayName.QueryDisplayName = this.CleanupQueryDisplayName(emptyQueryDisplayName.Query);
            }
        }

        /// <summary>
        /// Product gets the largest set: six query-type entries, field entries for product,
        /// child-product, category, vendor and document text, and then its custom properties.
        /// Fields passed with queryRequired true are stored as both required and queryable, and
        /// those passed with both flags false are stored with both flags off.
        /// </summary>
        private void CreateStandardProductSearchBoosts(Core.Interfaces.Data.IUnitOfWork unitOfWork, EntityDefinitionDto entityDefinition)
        {
            // Query-type keys get no Field_ prefix and are stored with IsQueryingRequired and
            // IsQueryable both false. The display name defaults to the key, so Query_Word is shown
            // as Word.
            this.AddQuerySearchBoost(unitOfWork, typeof(Product), "Query_Word", 6.0M);
            this.AddQuerySearchBoost(unitOfWork, typeof(Product), "Query_Fuzzy", 0.9M);
            // Query_Phrase and Query_CustomerName share the highest product weight in this list,
            // 11.0.
            this.AddQuerySearchBoost(unitOfWork, typeof(Product), "Query_Phrase", 11.0M);
            // Passing two empty strings gives the same result as the defaults: the blank display
            // name falls back to the key, shown as Prefix, and the description is empty.
            this.AddQuerySearchBoost(unitOfWork, typeof(Product), "Query_Prefix", 0.75M, string.Empty, string.Empty);
            // The explicit display name replaces the derived one, so this row is shown as Customer
            // Product Number instead of a name built from the key.
            this.AddQuerySearchBoost(unitOfWork, typeof(Product), "Query_CustomerName", 11.0M, "Customer Product Number");
            this.AddQuerySearchBoost(unitOfWork, typeof(Product), "Query_SearchWithin", 6.0M);

            // Stored under Field_ plus the camel-cased name. Because queryRequired is true,
            // IsQueryable is also true whatever isQueryable says.
            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Product),
                "StyledChildren".ToCamelCase(),
                0.8M,
                queryRequired: true,
                isQueryable: true,
                description: "This field includes the name, ERP number, manufacturer item, product code and model number on the child product as well as the name, description and value of variant traits on the child product. Hits on these fields will influence results for the parent product.");

            // The explicit name survives title casing because TextInfo.ToTitleCase leaves
            // all-uppercase words such as ERP unchanged.
            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Product),
                "ErpNumber".ToCamelCase(),
                3.0M,
                queryRequired: true,
                isQueryable: true,
                description: "This field maps to the product number on product.",
                queryDisplayName: "ERP Number");

            // The three ERP number rows share weight 3.0 and the same description and differ only
            // in key and display name, so each variant is its own row and can be tuned separately.
            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Product),
                "ErpNumberNgram".ToCamelCase(),
                3.0M,
                queryRequired: true,
                isQueryable: true,
                description: "This field maps to the product number on product.",
                queryDisplayName: "ERP Number Ngram");
            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Product),
                "ErpNumberNgramWithoutSpecialCharacters".ToCamelCase(),
                3.0M,
                queryRequired: true,
                isQueryable: true,
                description: "This field maps to the product number on product.",
                queryDisplayName: "ERP Number Ngram Without Special Characters");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Product),
                "ShortDescription".ToCamelCase(),
                5.0M,
                queryRequired: true,
                isQueryable: true,
                description: "This field maps to the product title field on product.");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Product),
                "CategoryNames".ToCamelCase(),
                1.0M,
                queryRequired: false,
                isQueryable: true,
                description: "This field includes the name of all categories that a product is in. Hits on any category name will influence the search results for products within that category.");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Product),
                "ManufacturerItem".ToCamelCase(),
                3.0M,
                queryRequired: false,
                isQueryable: true,
                description: "This field maps to the product manufacturer item field on product.");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Product),
                "ManufacturerItemNgram".ToCamelCase(),
                3.0M,
                queryRequired: false,
                isQueryable: true,
                description: "This field maps to the product manufacturer item field on product.");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Product),
                "ManufacturerItemNgramWithoutSpecialCharacters".ToCamelCase(),
                3.0M,
                queryRequired: false,
                isQueryable: true,
                description: "This field maps to the product manufacturer item field on product.");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Product),
                "FilterNames".ToCamelCase(),
                0.8M,
                queryRequired: true,
                isQueryable: true,
                description: "This field contains any attribute values that are assigned to the product. If the attributes are assigned to the category the product is in and there is a hit on the attribute value it will influence the search results.");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Product),
                "Content".ToCamelCase(),
                0.9M,
                queryRequired: false,
                isQueryable: true,
                description: "This field includes the currently published content on product.");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Product),
                "Specifications".ToCamelCase(),
                0.9M,
                queryRequired: false,
                isQueryable: true,
                description: "This field includes the currently published content for all specifications on the product.");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Product),
                "BrandName".ToCamelCase(),
                1.0M,
                queryRequired: false,
                isQueryable: true,
                description: "This field maps to to the brand name on product.");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Product),
                "ProductLineName".ToCamelCase(),
                1.0M,
                queryRequired: false,
                isQueryable: true,
                description: "This field maps to the Name field on the productline assigned to a product.");

            // Both flags false, so this row is stored as neither queryable nor required.
            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Product),
                "UnitOfMeasure".ToCamelCase(),
                1.0M,
                queryRequired: false,
                isQueryable: false,
                description: "This field maps to the unit of measure field on product.");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Product),
                "ProductCode".ToCamelCase(),
                1.0M,
                queryRequired: false,
                isQueryable: true,
                description: "This field maps to the product code field on product.");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Product),
                "ErpDescription".ToCamelCase(),
                1.0M,
                queryRequired: false,
                isQueryable: true,
                description: "This field maps to the ERP description field on product.",
                queryDisplayName: "ERP Description");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Product),
                "MetaKeywords".ToCamelCase(),
                1.0M,
                queryRequired: false,
                isQueryable: true,
                description: "This field maps to the meta keywords field on product content.");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Product),
                "MetaDescription".ToCamelCase(),
                1.0M,
                queryRequired: false,
                isQueryable: true,
                description: "This field maps to the meta description field on product content.");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Product),
                "PageTitle".ToCamelCase(),
                1.0M,
                queryRequired: false,
                isQueryable: true,
                description: "This field maps to the page title field on product content.");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Product),
                "ModelNumber".ToCamelCase(),
                1.0M,
                queryRequired: false,
                isQueryable: true,
                description: "This field maps to the model number field on product.");

            // Without the explicit name SKU, the display name would be built from the camel-cased
            // key by SplitCamelCase and title casing.
            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Product),
                "Sku".ToCamelCase(),
                1.0M,
                queryRequired: false,
                isQueryable: false,
                description: "This field maps to the SKU field on product.",
                queryDisplayName: "SKU");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Product),
                "UpcCode".ToCamelCase(),
                1.0M,
                queryRequired: false,
                isQueryable: false,
                description: "This field maps to the UPCCode field on product.",
                queryDisplayName: "UPC Code");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Product),
                "Unspsc".ToCamelCase(),
                1.0M,
                queryRequired: false,
                isQueryable: false,
                description: "This field maps to the UNSPSC field on product.",
                queryDisplayName: "UNSPSC");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Product),
                "PackDescription".ToCamelCase(),
                1.0M,
                queryRequired: false,
                isQueryable: false,
                description: "This field maps to the pack description field on product.");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Product),
                "UnitOfMeasureDescription".ToCamelCase(),
                1.0M,
                queryRequired: false,
                isQueryable: false,
                description: "This field maps to the unit of measure description field on product.");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Product),
                "Vendor".ToCamelCase(),
                1.0M,
                queryRequired: false,
                isQueryable: false,
                description: "This field contains values from the vendor name and vendor number for vendors associated with products.");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Product),
                "DocumentNames".ToCamelCase(),
                1.0M,
                queryRequired: false,
                isQueryable: false,
                description: "This field maps to the name field on documents which are assigned to products.");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Product),
                "ImageAltText".ToCamelCase(),
                1.0M,
                queryRequired: false,
                isQueryable: false,
                description: "This field combines the alt text values for all images on a product.");

            // Custom-property boosts come after every fixed field and use the same existence
            // check, so a custom property whose key matches a row already stored is skipped.
            this.AddCustomPropertySearchBoosts(unitOfWork, typeof(Product), entityDefinition);
        }

        /// <summary>
        /// Category gets three query-type boosts, seven field boosts and then its custom
        /// properties.
        /// </summary>
        private void CreateStandardCategorySearchBoosts(Core.Interfaces.Data.IUnitOfWork unitOfWork, EntityDefinitionDto entityDefinition)
        {
            this.AddQuerySearchBoost(unitOfWork, typeof(Category), "Query_Word", 6.0M);
            this.AddQuerySearchBoost(unitOfWork, typeof(Category), "Query_Fuzzy", 0.9M);
            // Category has no Query_Phrase, Query_CustomerName or Query_SearchWithin rows, unlike
            // Product.
            this.AddQuerySearchBoost(unitOfWork, typeof(Category), "Query_Prefix", 0.75M, string.Empty, string.Empty);

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Category),
                "Name".ToCamelCase(),
                3.0M,
                queryRequired: true,
                isQueryable: true,
                description: "This field maps to the Category Name field.");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Category),
                "ShortDescription".ToCamelCase(),
                5.0M,
                queryRequired: true,
                isQueryable: true,
                description: "This field maps to the Category Title field.");

            // From here on the description is passed by position. It still binds to the
            // description parameter, and the display name keeps its empty default.
            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Category),
                "MetaDescription".ToCamelCase(),
                1.0M,
                queryRequired: false,
                isQueryable: true,
                "This field maps to the content Meta Description field for category.");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Category),
                "MetaKeywords".ToCamelCase(),
                1.0M,
                queryRequired: false,
                isQueryable: true,
                "This field maps to the content Meta Keywords field for category.");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Category),
                "Content".ToCamelCase(),
                1.0M,
                queryRequired: false,
                isQueryable: true,
                "This field includes the currently published content on category.");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Category),
                "PageTitle".ToCamelCase(),
                1.0M,
                queryRequired: false,
                isQueryable: true,
                "This field maps to the content Page Title field for category.");

            // queryRequired true makes this parent-title field required and queryable, like Name
            // and ShortDescription.
            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Category),
                "ParentCategoryShortDescription".ToCamelCase(),
                1.0M,
                queryRequired: true,
                isQueryable: true,
                "This field maps to the Category Title field of parent categories. Hits on a parent category name will have an influence on the ranking of their child categories.");

            this.AddCustomPropertySearchBoosts(unitOfWork, typeof(Category), entityDefinition);
        }

        /// <summary>
        /// Content has field boosts only, with no query-type rows. All of them weigh 1.0 and are
        /// stored as queryable but not required.
        /// </summary>
        private void CreateStandardContentSearchBoosts(Core.Interfaces.Data.IUnitOfWork unitOfWork, EntityDefinitionDto entityDefinition)
        {
            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Content),
                "Title".ToCamelCase(),
                1.0M,
                queryRequired: false,
                isQueryable: true,
                description: "This field maps to the CMS Page Title.");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Content),
                "Body".ToCamelCase(),
                1.0M,
                queryRequired: false,
                isQueryable: true,
                description: "This field maps to the CMS page Meta Keywords.");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Content),
                "MetaDescription".ToCamelCase(),
                1.0M,
                queryRequired: false,
                isQueryable: true,
                description: "This field maps to the CMS page Meta Description.");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Content),
                "MetaKeywords".ToCamelCase(),
                1.0M,
                queryRequired: false,
                isQueryable: true,
                description: "This field includes the content entered in the summary for the CMS page.");

            this.AddCustomPropertySearchBoosts(unitOfWork, typeof(Content), entityDefinition);
        }

        /// <summary>
        /// Brand reuses the three query-type keys. The existence check includes the entity type
        /// name, so these rows do not collide with the Category and Product rows that have the same
        /// key.
        /// </summary>
        private void CreateStandardBrandSearchBoosts(Core.Interfaces.Data.IUnitOfWork unitOfWork, EntityDefinitionDto entityDefinition)
        {
            this.AddQuerySearchBoost(unitOfWork, typeof(Brand), "Query_Word", 6.0M);
            this.AddQuerySearchBoost(unitOfWork, typeof(Brand), "Query_Fuzzy", 0.9M);
            this.AddQuerySearchBoost(unitOfWork, typeof(Brand), "Query_Prefix", 0.75M, string.Empty, string.Empty);

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Brand),
                "BrandName".ToCamelCase(),
                1.0M,
                queryRequired: true,
                isQueryable: true,
                description: "This field maps to the Name field on the brand assigned to a product.",
                queryDisplayName: "Brand Name");

            this.AddFieldSearchBoost(
                unitOfWork,
                typeof(Brand),
                "ProductLineName".ToCamelCase(),
                1.0M,
                queryRequired: true,
                isQueryable: true,
                description: "This field maps to the Name field on the productline assigned to a product.",
                queryDisplayName: "Product Line Name");
        }

        /// <summary>
        /// Takes every property flagged IsCustomProperty on the given definition and adds one boost
        /// per property, with weight 1.0, neither required nor queryable, and an empty description.
        /// </summary>
        private void AddCustomPropertySearchBoosts(Core.Interfaces.Data.IUnitOfWork unitOfWork, Type entityType, EntityDefinitionDto entityDefinition)
        {
            var customPropertyDefinitions = entityDefinition.Properties
                .Where(o => o.IsCustomProperty).ToList();

            foreach (var customPropertyDefinition in customPropertyDefinitions)
            {
                // Calls AddSearchBoost directly instead of AddFieldSearchBoost so that the raw
                // display name can carry the CustomProperties. prefix, which the cleanup turns
                // into a name starting with Custom Property:.
                this.AddSearchBoost(
                    unitOfWork,
                    entityType,
                    $"{FieldPrefix}customProperties.{customPropertyDefinition.Name.ToCamelCase()}",
                    $"{CustomPropertiesPrefix}{customPropertyDefinition.Name}",
                    1.0M,
                    queryRequired: false,
                    isQueryable: false,
                    description: string.Empty);
            }
        }

        /// <summary>
        /// Prefixes the key with Field_. When no display name is given, the bare field name without
        /// the prefix is used and is then split and title-cased by the cleanup.
        /// </summary>
        private void AddFieldSearchBoost(
            Core.Interfaces.Data.IUnitOfWork unitOfWork,
            Type entityType,
            string query,
            decimal value,
            bool queryRequired,
            bool isQueryable,
            string description,
            string queryDisplayName = "")
        {
            // IsBlank chooses the fallback, so an empty or blank queryDisplayName sends the bare
            // field name on as the display name.
            this.AddSearchBoost(unitOfWork, entityType, $"{FieldPrefix}{query}", queryDisplayName.IsBlank() ? query : queryDisplayName, value, queryRequired, isQueryable, description);
        }

        /// <summary>
        /// Stores the key unchanged, with both flags always false and an empty description unless
        /// one is passed.
        /// </summary>
        private void AddQuerySearchBoost(Core.Interfaces.Data.IUnitOfWork unitOfWork, Type entityType, string query, decimal value, string queryDisplayname = "", string description = "")
        {
            this.AddSearchBoost(unitOfWork, entityType, query, queryDisplayname.IsBlank() ? query : queryDisplayname, value, false, false, description);
        }

        /// <summary>
        /// Shared insert for every boost, where a row is identified by the entity type name plus
        /// the exact query key. If such a row exists the call returns without touching it, so the
        /// Value, description and flags of stored rows are never overwritten.
        /// </summary>
        protected void AddSearchBoost(
            Core.Interfaces.Data.IUnitOfWork unitOfWork,
            Type entityType,
            string query,
            string queryDisplayName,
            decimal value,
            bool queryRequired,
            bool isQueryable,
            string description)
        {
            var repository = unitOfWork.GetRepository<SearchBoost>();
            // entityType.Name is the short type name without its namespace, for example Product.
            var searchBoostExists = repository.GetTable().Any(searchBoost => searchBoost.EntityType == entityType.Name && searchBoost.Query == query);
            if (searchBoostExists)
            {
                return;
            }

            // A new row starts with Value equal to DefaultValue. IsQueryable is queryRequired OR
            // isQueryable, so true with false gives true and only false with false gives false.
            repository.Insert(
                new SearchBoost
                    {
                        EntityType = entityType.Name,
                        Query = query,
                        QueryDisplayName = this.CleanupQueryDisplayName(queryDisplayName),
                        Description = description,
                        Value = value,
                        DefaultValue = value,
                        IsQueryingRequired = queryRequired,
                        IsQueryable = queryRequired | isQueryable
                    });
        }

        /// <summary>
        /// Turns a key or raw name into a title in this order: strip Field_, then strip Query_
        /// (each case-insensitive and at most once), then either swap a CustomProperties. prefix
        /// for the Custom Property: label or just split the camel case, and finally title-case the
        /// result.
        /// </summary>
        private string CleanupQueryDisplayName(string query)
        {
            // Checked before Query_, so a value starting Field_Query_ would lose both prefixes.
            if (query.StartsWithIgnoreCase(FieldPrefix))
            {
                query = query.Substring(FieldPrefix.Length);
            }

            if (query.StartsWithIgnoreCase(QueryPrefix))
            {
                query = query.Substring(QueryPrefix.Length);
            }

            // Only this branch adds the Custom Property: label; every other name only has its
            // camel case split.
            if (query.StartsWithIgnoreCase(CustomPropertiesPrefix))
            {
                query = query.Substring(CustomPropertiesPrefix.Length);
                query = "Custom Property: " + query.SplitCamelCase();
            }
            else
            {
                query = query.SplitCamelCase();
            }

            // Title casing runs last, so it also covers the label and the split words.
            return this.CapitalizeWords(query);
        }

        private string CapitalizeWords(string input)
        {
            // useUserOverride false keeps the casing rules at the en-US defaults whatever the user
            // settings on the server are. ToTitleCase turns erp number into Erp Number but leaves
            // ERP Number unchanged, because all-uppercase words are not altered.
            var textInfo = new System.Globalization.CultureInfo("en-US", false).TextInfo;
            return textInfo.ToTitleCase(input);
        }
        #endregion
    }
}
