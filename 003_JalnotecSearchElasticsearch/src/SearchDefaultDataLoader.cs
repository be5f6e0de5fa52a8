/*
 * Seeds the SearchBoost table with default search weights for the Category, Content, Product and
 * Brand entity types, and adds one row for each custom property in the entity definitions of
 * Category, Content and Product. LoadDefaultData runs CreateStandardSearchBoosts, which calls one
 * method per entity type. Those methods go through AddQuerySearchBoost or AddFieldSearchBoost, and
 * both end in AddSearchBoost. AddSearchBoost inserts a row only when no row with the same entity
 * type name and query key exists, so running the seed again keeps values already edited. Display
 * names come from CleanupQueryDisplayName, which strips the key prefixes and title-cases the rest.
 */
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Search.Elasticsearch
{
    using System;
    using System.Globalization;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Data.Entities;

    [DependencySystemSetting("SearchGeneral", "SearchProviderName", "Elasticsearch")]
    public class SearchDefaultDataLoader : ISearchDefaultDataLoader
    {
        #region Constants

        /// <summary>
        /// Starts the stored query key of each field-weight row, e.g. "Field_" followed by the
        /// ToCamelCase form of "ErpNumber".
        /// </summary>
        private const string FieldPrefix = "Field_";
        /// <summary>
        /// Callers prepend this to query-type keys such as "Query_Word". CleanupQueryDisplayName
        /// strips it again when building the label.
        /// </summary>
        private const string QueryPrefix = "Query_";
        /// <summary>
        /// Used only to mark custom-property display names; the stored key uses the lowercase
        /// "customProperties." form instead.
        /// </summary>
        private const string CustomPropertiesPrefix = "CustomProperties.";

        #endregion

        #region Methods

        private readonly IEntityDefinitionProvider entityDefinitionProvider;

        /// <summary>
        /// The provider supplies the entity definitions, looked up by the names "Category",
        /// "Content", "Product" and "Brand", whose custom properties become extra field rows.
        /// </summary>
        public SearchDefaultDataLoader(IEntityDefinitionProvider entityDefinitionProvider)
        {
            this.entityDefinitionProvider = entityDefinitionProvider;
        }

        /// <summary>
        /// Does not call Save itself; committing the inserted rows is left to the caller's unit of
        /// work.
        /// </summary>
        public void LoadDefaultData(IUnitOfWork unitOfWork)
        {
            this.CreateStandardSearchBoosts(unitOfWork);
        }

        /// <summary>
        /// Adds rows only for custom properties that have no row yet, because AddSearchBoost skips
        /// existing keys, and then commits. Brand is not covered here.
        /// </summary>
        public void AddCustomPropertySearchBoosts(IUnitOfWork unitOfWork)
        {
            this.AddCustomPropertySearchBoosts(unitOfWork, typeof(Category), entityDefinitionProvider.GetByName("Category"));
            this.AddCustomPropertySearchBoosts(unitOfWork, typeof(Content), entityDefinitionProvider.GetByName("Content"));
            this.AddCustomPropertySearchBoosts(unitOfWork, typeof(Product), entityDefinitionProvider.GetByName("Product"));

            // Commits the inserts made by the three calls above in one save.
            unitOfWork.Save();
        }

        protected void CreateStandardSearchBoosts(IUnitOfWork unitOfWork)
        {
            var categoryEntityDefinition = entityDefinitionProvider.GetByName("Category");
            this.CreateStandardCategorySearchBoosts(unitOfWork, categoryEntityDefinition);
            var contentEntityDefinition = entityDefinitionProvider.GetByName("Content");
            this.CreateStandardContentSearchBoosts(unitOfWork, contentEntityDefinition);
            var productEntityDefinition = entityDefinitionProvider.GetByName("Product");
            this.CreateStandardProductSearchBoosts(unitOfWork, productEntityDefinition);
            var brandEntityDefinition = entityDefinitionProvider.GetByName("Brand");
            this.CreateStandardBrandSearchBoosts(unitOfWork, brandEntityDefinition);

            // Runs after all inserts. It fills in rows whose display name is exactly empty (null
            // is not matched) by deriving a label from the stored query key.
            this.CleanupEmptyQueryDisplayNames(unitOfWork);
        }

        private void CleanupEmptyQueryDisplayNames(IUnitOfWork unitOfWork)
        {
            // ToList loads the matching rows first, so the loop changes tracked entities rather
            // than enumerating a live query; no Save happens here.
            foreach (var searchBoost in unitOfWork.GetRepository<SearchBoost>().GetTable().Where(o => o.QueryDisplayName == string.Empty).ToList())
            {
                // Example: a key "Field_customProperties.color" loses "Field_", then matches
                // "CustomProperties." because the match ignores case, so it gets a "Custom
                // Property: " label.
                searchBoost.QueryDisplayName = this.CleanupQueryDisplayName(searchBoost.Query);
            }
        }

        private void CreateStandardProductSearchBoosts(IUnitOfWork unitOfWork, EntityDefinitionDto entityDefinition)
        {
            // Query boosts
            this.AddQuerySearchBoost(unitOfWork, typeof(Product), QueryPrefix + "Word", 6.0M);
            this.AddQuerySearchBoost(unitOfWork, typeof(Product), QueryPrefix + "Fuzzy", 0.9M);
            // As seeded, a phrase match weighs 11, nearly twice a word match at 6, while fuzzy
            // (0.9) and prefix (0.75) matches weigh below 1.
            this.AddQuerySearchBoost(unitOfWork, typeof(Product), QueryPrefix + "Phrase", 11.0M);
            this.AddQuerySearchBoost(unitOfWork, typeof(Product), QueryPrefix + "Prefix", 0.75M);
            // An explicit display name is given, so the label is not derived from the
            // "Query_CustomerName" key.
            this.AddQuerySearchBoost(unitOfWork, typeof(Product), QueryPrefix + "CustomerName", 11.0M, "Customer Product Number");
            this.AddQuerySearchBoost(unitOfWork, typeof(Product), QueryPrefix + "SearchWithin", 6.0M);

            // Field boosts
            this.AddFieldSearchBoost(unitOfWork, typeof(Product), "StyledChildren".ToCamelCase(), 0.8M, true, true, "This field includes the name, ERP number, manufacturer item, product code and model number on the child product as well as the name, description and value of variant traits on the child product. Hits on these fields will influence results for the parent product.");
            // When a display name such as "ERP Number" is passed, it is used instead of the
            // camel-case key. ToTitleCase leaves the all-capital "ERP" unchanged.
            this.AddFieldSearchBoost(unitOfWork, typeof(Product), "ErpNumber".ToCamelCase(), 3.0M, true, true, "This field maps to the product number on product.", "ERP Number");
            this.AddFieldSearchBoost(unitOfWork, typeof(Product), "ErpNumberNgram".ToCamelCase(), 3.0M, true, true, "This field maps to the product number on product.", "ERP Number Ngram");
            this.AddFieldSearchBoost(unitOfWork, typeof(Product), "ErpNumberNgramWithoutSpecialCharacters".ToCamelCase(), 3.0M, true, true, "This field maps to the product number on product.", "ERP Number Ngram Without Special Characters");
            this.AddFieldSearchBoost(unitOfWork, typeof(Product), "ShortDescription".ToCamelCase(), 5.0M, true, true, "This field maps to the product title field on product.");
            // From here on, queryRequired is false and isQueryable decides alone whether the row
            // is stored as queryable.
            this.AddFieldSearchBoost(unitOfWork, typeof(Product), "CategoryNames".ToCamelCase(), 1.0M, false, true, "This field includes the name of all categories that a product is in. Hits on any category name will influence the search results for products within that category.");
            this.AddFieldSearchBoost(unitOfWork, typeof(Product), "ManufacturerItem".ToCamelCase(), 3.0M, false, true, "This field maps to the product manufacturer item field on product.");
            this.AddFieldSearchBoost(unitOfWork, typeof(Product), "ManufacturerItemNgram".ToCamelCase(), 3.0M, false, true, "This field maps to the product manufacturer item field on product.");
            this.AddFieldSearchBoost(unitOfWork, typeof(Product), "ManufacturerItemNgramWithoutSpecialCharacters".ToCamelCase(), 3.0M, false, true, "This field maps to the product manufacturer item field on product.");            
            this.AddFieldSearchBoost(unitOfWork, typeof(Product), "FilterNames".ToCamelCase(), 0.8M, true, true, "This field contains any attribute values that are assigned to the product. If the attributes are assigned to the category the product is in and there is a hit on the attribute value it will influence the search results.");
            this.AddFieldSearchBoost(unitOfWork, typeof(Product), "Content".ToCamelCase(), 0.9M, false, true, "This field includes the currently published content on product.");
            this.AddFieldSearchBoost(unitOfWork, typeof(Product), "Specifications".ToCamelCase(), 0.9M, false, true, "This field includes the currently published content for all specifications on the product.");
            this.AddFieldSearchBoost(unitOfWork, typeof(Product), "BrandName".ToCamelCase(), 1.0M, false, true, "This field maps to to the brand name on product.");
            this.AddFieldSearchBoost(unitOfWork, typeof(Product), "ProductLineName".ToCamelCase(), 1.0M, false, true, "This field maps to the Name field on the productline assigned to a product.");
            // With both flags false, this row is stored with IsQueryable false, as are the SKU
            // through image alt-text rows below.
            this.AddFieldSearchBoost(unitOfWork, typeof(Product), "UnitOfMeasure".ToCamelCase(), 1.0M, false, false, "This field maps to the unit of measure field on product.");
            this.AddFieldSearchBoost(unitOfWork, typeof(Product), "ProductCode".ToCamelCase(), 1.0M, false, true, "This field maps to the product code field on product.");
            this.AddFieldSearchBoost(unitOfWork, typeof(Product), "ErpDescription".ToCamelCase(), 1.0M, false, true, "This field maps to the ERP description field on product.", "ERP Description");
            this.AddFieldSearchBoost(unitOfWork, typeof(Product), "MetaKeywords".ToCamelCase(), 1.0M, false, true, "This field maps to the meta keywords field on product content.");
            this.AddFieldSearchBoost(unitOfWork, typeof(Product), "MetaDescription".ToCamelCase(), 1.0M, false, true, "This field maps to the meta description field on product content.");
            this.AddFieldSearchBoost(unitOfWork, typeof(Product), "PageTitle".ToCamelCase(), 1.0M, false, true, "This field maps to the page title field on product content.");
            this.AddFieldSearchBoost(unitOfWork, typeof(Product), "ModelNumber".ToCamelCase(), 1.0M, false, true, "This field maps to the model number field on product.");
            this.AddFieldSearchBoost(unitOfWork, typeof(Product), "Sku".ToCamelCase(), 1.0M, false, false, "This field maps to the SKU field on product.", "SKU");
            this.AddFieldSearchBoost(unitOfWork, typeof(Product), "UpcCode".ToCamelCase(), 1.0M, false, false, "This field maps to the UPCCode field on product.", "UPC Code");
            this.AddFieldSearchBoost(unitOfWork, typeof(Product), "Unspsc".ToCamelCase(), 1.0M, false, false, "This field maps to the UNSPSC field on product.", "UNSPSC");
            this.AddFieldSearchBoost(unitOfWork, typeof(Product), "PackDescription".ToCamelCase(), 1.0M, false, false, "This field maps to the pack description field on product.");
            this.AddFieldSearchBoost(unitOfWork, typeof(Product), "UnitOfMeasureDescription".ToCamelCase(), 1.0M, false, false, "This field maps to the unit of measure description field on product.");
            this.AddFieldSearchBoost(unitOfWork, typeof(Product), "Vendor".ToCamelCase(), 1.0M, false, false, "This field contains values from the vendor name and vendor number for vendors associated with products.");
            this.AddFieldSearchBoost(unitOfWork, typeof(Product), "DocumentNames".ToCamelCase(), 1.0M, false, false, "This field maps to the name field on documents which are assigned to products.");
            this.AddFieldSearchBoost(unitOfWork, typeof(Product), "ImageAltText".ToCamelCase(), 1.0M, false, false, "This field combines the alt text values for all images on a product.");
            // Custom Property Field boosts
            this.AddCustomPropertySearchBoosts(unitOfWork, typeof(Product), entityDefinition);
        }

        /// <summary>
        /// Category gets the same word, fuzzy and prefix weights as Product but no phrase,
        /// customer-name or search-within rows.
        /// </summary>
        private void CreateStandardCategorySearchBoosts(IUnitOfWork unitOfWork, EntityDefinitionDto entityDefinition)
        {
            // Query boosts
            this.AddQuerySearchBoost(unitOfWork, typeof(Category), QueryPrefix + "Word", 6.0M);
            this.AddQuerySearchBoost(unitOfWork, typeof(Category), QueryPrefix + "Fuzzy", 0.9M);
            this.AddQuerySearchBoost(unitOfWork, typeof(Category), QueryPrefix + "Prefix", 0.75M);
            // Category Field boosts
            this.AddFieldSearchBoost(unitOfWork, typeof(Category), "Name".ToCamelCase(), 3.0M, true, true, "This field maps to the Category Name field.");
            this.AddFieldSearchBoost(unitOfWork, typeof(Category), "ShortDescription".ToCamelCase(), 5.0M, true, true, "This field maps to the Category Title field.");
            this.AddFieldSearchBoost(unitOfWork, typeof(Category), "MetaDescription".ToCamelCase(), 1.0M, false, true, "This field maps to the content Meta Description field for category.");
            this.AddFieldSearchBoost(unitOfWork, typeof(Category), "MetaKeywords".ToCamelCase(), 1.0M, false, true, "This field maps to the content Meta Keywords field for category.");
            this.AddFieldSearchBoost(unitOfWork, typeof(Category), "Content".ToCamelCase(), 1.0M, false, true, "This field includes the currently published content on category.");
            this.AddFieldSearchBoost(unitOfWork, typeof(Category), "PageTitle".ToCamelCase(), 1.0M, false, true, "This field maps to the content Page Title field for category.");
            // queryRequired is true, so AddSearchBoost stores this row as both required and
            // queryable.
            this.AddFieldSearchBoost(unitOfWork, typeof(Category), "ParentCategoryShortDescription".ToCamelCase(), 1.0M, true, true, "This field maps to the Category Title field of parent categories. Hits on a parent category name will have an influence on the ranking of their child categories.");
            // Category Custom Property Field boosts
            this.AddCustomPropertySearchBoosts(unitOfWork, typeof(Category), entityDefinition);
        }

        /// <summary>
        /// Content gets field weights only, with no query-type rows.
        /// </summary>
        private void CreateStandardContentSearchBoosts(IUnitOfWork unitOfWork, EntityDefinitionDto entityDefinition)
        {
            // Content Field boosts
            this.AddFieldSearchBoost(unitOfWork, typeof(Content), "Title".ToCamelCase(), 1.0M, false, true, "This field maps to the CMS Page Title.");
            this.AddFieldSearchBoost(unitOfWork, typeof(Content), "Body".ToCamelCase(), 1.0M, false, true, "This field maps to the CMS page Meta Keywords.");
            this.AddFieldSearchBoost(unitOfWork, typeof(Content), "MetaDescription".ToCamelCase(), 1.0M, false, true, "This field maps to the CMS page Meta Description.");
            this.AddFieldSearchBoost(unitOfWork, typeof(Content), "MetaKeywords".ToCamelCase(), 1.0M, false, true, "This field includes the content entered in the summary for the CMS page.");
            // Content Custom Property Field boosts
            this.AddCustomPropertySearchBoosts(unitOfWork, typeof(Content), entityDefinition);
        }

        private void CreateStandardBrandSearchBoosts(IUnitOfWork unitOfWork, EntityDefinitionDto entityDefinition)
        {
            // Query boosts
            this.AddQuerySearchBoost(unitOfWork, typeof(Brand), QueryPrefix + "Word", 6.0M);
            this.AddQuerySearchBoost(unitOfWork, typeof(Brand), QueryPrefix + "Fuzzy", 0.9M);
            this.AddQuerySearchBoost(unitOfWork, typeof(Brand), QueryPrefix + "Prefix", 0.75M);
            // Brand Field boosts
            this.AddFieldSearchBoost(unitOfWork, typeof(Brand), "BrandName".ToCamelCase(), 1.0M, true, true, "This field maps to the Name field on the brand assigned to a product.", "Brand Name");
            // Both Brand fields pass explicit display names, so the labels are not built from the
            // keys.
            this.AddFieldSearchBoost(unitOfWork, typeof(Brand), "ProductLineName".ToCamelCase(), 1.0M, true, true, "This field maps to the Name field on the productline assigned to a product.", "Product Line Name");
        }

        /// <summary>
        /// ToList materializes the custom properties before the loop inserts into the repository.
        /// The key and the display name use different prefixes: the key gets
        /// "Field_customProperties." plus the camel-case name, while the display name gets
        /// "CustomProperties." plus the raw name. Each row is seeded with weight 1, is neither
        /// required nor queryable, and has an empty description.
        /// </summary>
        private void AddCustomPropertySearchBoosts(IUnitOfWork unitOfWork, Type entityType, EntityDefinitionDto entityDefinition)
        {
            foreach (var propertyDefinition in entityDefinition.Properties.Where(o => o.IsCustomProperty).ToList())
            {
                this.AddSearchBoost(unitOfWork, entityType, FieldPrefix + "customProperties." + propertyDefinition.Name.ToCamelCase(), CustomPropertiesPrefix + propertyDefinition.Name, 1M, false, false, string.Empty);
            }
        }

        private void AddFieldSearchBoost(IUnitOfWork unitOfWork, Type entityType, string query, decimal value, bool queryRequired, bool isQueryable, string description, string queryDisplayName = "")
        {
            // With no display name given, the label is derived from the unprefixed field name; the
            // stored key always gets FieldPrefix.
            this.AddSearchBoost(unitOfWork, entityType, FieldPrefix + query, queryDisplayName.IsBlank() ? query : queryDisplayName, value, queryRequired, isQueryable, description);
        }

        private void AddQuerySearchBoost(IUnitOfWork unitOfWork, Type entityType, string query, decimal value, string queryDisplayname = "", string description = "")
        {
            // Callers already include QueryPrefix in the key. Query rows are always stored as
            // neither required nor queryable.
            this.AddSearchBoost(unitOfWork, entityType, query, queryDisplayname.IsBlank() ? query : queryDisplayname, value, false, false, description);
        }

        protected void AddSearchBoost(IUnitOfWork unitOfWork, Type entityType, string query, string queryDisplayName, decimal value, bool queryRequired, bool isQueryable, string description)
        {
            var repository = unitOfWork.GetRepository<SearchBoost>();
            // The duplicate check compares the CLR type's short Name (e.g. "Product") and the full
            // key, which makes the seed repeatable without overwriting tuned values.
            if (!repository.GetTable().Any(x => x.EntityType == entityType.Name && x.Query == query))
            {
                // Value and DefaultValue start equal. IsQueryable is forced to true whenever the
                // row is required, so a required field is never stored as non-queryable.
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
                        IsQueryable = queryRequired || isQueryable
                    });
            }
        }

        /// <summary>
        /// Prefixes are stripped in a fixed order, Field_ then Query_ then CustomProperties., each
        /// ignoring case. That lets a full custom-property key such as
        /// "Field_customProperties.size" still reach the custom-property branch.
        /// </summary>
        private string CleanupQueryDisplayName(string query)
        {
            if (query.StartsWithIgnoreCase(FieldPrefix))
            {
                query = query.Substring(FieldPrefix.Length);
            }

            if (query.StartsWithIgnoreCase(QueryPrefix))
            {
                query = query.Substring(QueryPrefix.Length);
            }

            if (query.StartsWithIgnoreCase(CustomPropertiesPrefix))
            {
                query = query.Substring(CustomPropertiesPrefix.Length);
                // For example, "CustomProperties.Size" becomes "Custom Property: " followed by the
                // split "Size", and title-casing keeps the label capitalized.
                query = "Custom Property: " + query.SplitCamelCase();
            }
            else
            {
                query = query.SplitCamelCase();
            }

            // Every path ends in title-casing, so labels built from a camel-case key start each
            // word with a capital.
            return this.CapitalizeWords(query);
        }

        private string CapitalizeWords(string input)
        {
            // Creates a  TextInfo based on the "en-US" culture.
            var textInfo = new CultureInfo("en-US", false).TextInfo;
            // A fixed culture with user overrides off makes the casing independent of the server's
            // regional settings. ToTitleCase capitalizes each word but leaves all-uppercase words
            // such as "SKU" or "UNSPSC" as they are.
            return textInfo.ToTitleCase(input);
        }

        #endregion
    }
}
