/*
 * Reads and projects catalog products: it resolves IDs from extended names, finds active related
 * products, walks category trees, picks a default unit of measure and loads a bulk product data
 * bundle. Most queries read through DataProvider and the repository's own table, and filter
 * "active" products by an ActivateOn/DeactivateOn window against DateTimeProvider.Current.Now.
 * GetProductData builds one reader callback that walks a multi-result-set stored procedure in a
 * fixed order. Which optional result sets it reads depends on the boolean flags on the parameter
 * object, so those flags must match what the procedure emits. Private field-index classes give the
 * column ordinals for the rows that are read by hand.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Dtos;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Data.Repositories.Parameters;
using Jalnotec.Data.Repositories.Results;
using System.Data.SqlClient;

namespace Jalnotec.Data.Repositories
{
    public partial class ProductRepository : Repository<Product>, IProductRepository
    {
        /// <summary>
        /// Key looked up in the per-request cache to decide whether website cross-sells eagerly
        /// load their Brand.
        /// </summary>
        public const string EnableBrandsSetting = "CatalogGeneralSettings_EnableBrands";

        /// <summary>
        /// Resolves names to product IDs in two passes: first the GetProductIdsByExtendedNames
        /// stored procedure, then, for any names it did not return, an exact match on
        /// Product.ShortDescription. For example, input ["A","B","A"] becomes ["A","B"]; if the
        /// procedure maps A to id1 and a product has ShortDescription "B" with id2, the result is
        /// {A: id1, B: id2}. Names matched by neither pass are simply absent from the dictionary.
        /// </summary>
        public IDictionary<string, Guid> GetProductIdsByExtendedNames(
            IEnumerable<string> extendedNames,
            Guid? billToId,
            Guid? shipToId)
        {
            // Reuses the input when it is already an array so it is not enumerated into a new one
            // without need.
            var extendedNamesParam = extendedNames as string[] ?? extendedNames.ToArray();
            if (extendedNames.Any())
            {
                // Duplicates are removed so the name list sent to the procedure, and the later
                // Except, work on unique names.
                extendedNamesParam = extendedNames.Distinct().ToArray();
            }

            // The name list goes through GetNameListParameter, while the bill-to and ship-to IDs
            // are passed as nullable values.
            var parameters = new Collection<IDbDataParameter>
            {
                GetNameListParameter(extendedNamesParam),
                new SqlParameter("@BillToId", billToId),
                new SqlParameter("@ShipToId", shipToId),
            };

            var extendedNamesToIds = new Dictionary<string, Guid>();

            try
            {
                // The callback replaces the dictionary with the procedure's rows; ToDictionary
                // throws if two rows share an ExtendedName.
                DataProvider.SqlExecuteStoredProcedure(
                    "GetProductIdsByExtendedNames",
                    reader =>
                    {
                        extendedNamesToIds = DataProvider.CopyFromDbDataReader<ProductIdsToExtendedNames>(reader).ToDictionary(o => o.ExtendedName, o => o.Id);
                    },
                    parameters);
            }
            catch (SqlException ex)
            {
                // On a SqlException the method gives up at once and returns the dictionary as it
                // stands, skipping the ShortDescription fallback.
                LogHelper.For(this).Warn("Sql Exception calling GetProductIdsByExtendedNames, not returning any data (does happen with invalid format of parameters)", ex);
                return extendedNamesToIds;
            }

            // Except is set-based, so only requested names with no key in the procedure's result
            // are left to look up.
            var missingExtendedNames = extendedNamesParam.Except(extendedNamesToIds.Keys).ToArray();

            if (!missingExtendedNames.Any())
            {
                return extendedNamesToIds;
            }

            // The fallback reads untracked entities; ToDictionary throws if two matching products
            // share the same ShortDescription.
            var productIds = GetTableAsNoTracking()
                .Where(o => missingExtendedNames.Contains(o.ShortDescription))
                .ToDictionary(o => o.ShortDescription, o => o.Id);

            // The two key sets cannot overlap, because the fallback only queried names missing
            // from the first dictionary, so this merge cannot hit a duplicate key.
            return extendedNamesToIds.Concat(productIds).ToDictionary(o => o.Key, o => o.Value);
        }

        /// <summary>
        /// Cross-sells are related-product rows whose type list value is named "CrossSell".
        /// </summary>
        public IQueryable<Product> GetActiveCrossSells(Guid productId)
        {
            return GetActiveRelatedProductsByType(productId, "CrossSell");
        }

        /// <summary>
        /// Accessories are related-product rows whose type list value is named "Accessory".
        /// </summary>
        public IQueryable<Product> GetActiveAccessories(Guid productId)
        {
            return GetActiveRelatedProductsByType(productId, "Accessory");
        }

        /// <summary>
        /// Collects every category the product is assigned to plus all of their ancestors, in a
        /// flat list without duplicates. An empty Categories collection yields an empty list.
        /// </summary>
        public IEnumerable<Category> CategoryTree(Product product)
        {
            var categoryTree = new List<Category>();
            foreach (var parentNode in product.Categories)
            {
                // Each assigned category walks upward and adds its ancestors to the shared list,
                // so categories common to several branches appear once.
                GetCategoryTree(parentNode, categoryTree);
            }
            return categoryTree;
        }

        /// <summary>
        /// A product counts as being in a category if that category is in its own category tree or,
        /// failing that, in its style parent's tree. A child variant therefore inherits category
        /// membership from its parent.
        /// </summary>
        public bool IsInCategory(Product product, Guid categoryId)
        {
            // The product's own tree is checked first, so the style parent is only loaded when
            // needed.
            var inCategory = CategoryTree(product).Any(category => category.Id.Equals(categoryId));
            if (inCategory)
            {
                return true;
            }

            var styleParent = GetStyleParent(product);
            if (styleParent != null)
            {
                inCategory = CategoryTree(styleParent).Any(category => category.Id.Equals(categoryId));
            }

            return inCategory;
        }

        /// <summary>
        /// Returns the website's cross-sell products that are active now, with Vendor loaded and
        /// Brand loaded only when brands are enabled.
        /// </summary>
        public IQueryable<Product> GetActiveWebsiteCrossSells(Guid websiteId)
        {
            // Starts from the Website entity and flattens its CrossSells collection, so an unknown
            // websiteId yields an empty query.
            IQueryable<Product> data = DataProvider.LinqQuery<Website>().Include(o => o.CrossSells)
                .Where(o => o.Id.Equals(websiteId)).SelectMany(o => o.CrossSells).Include(o => o.Vendor);

            // The per-request cache decides whether the Brand navigation is added to the query.
            if (DependencyLocator.Current.GetInstance<IPerRequestCacheManager>().Get<bool>(EnableBrandsSetting))
            {
                data = data.Include(o => o.Brand);
            }

            // Active means ActivateOn is strictly before now and DeactivateOn is either null,
            // treated as DateTimeOffset.MaxValue, or later than now.
            return data.Where(o => o.ActivateOn < DateTimeProvider.Current.Now && (o.DeactivateOn ?? DateTimeOffset.MaxValue) > DateTimeProvider.Current.Now);
        }

        /// <summary>
        /// Returns null when the product has no style parent; otherwise it loads the parent through
        /// the repository's Get by ID.
        /// </summary>
        public Product GetStyleParent(Product product)
        {
            if (!product.StyleParentId.HasValue)
            {
                return null;
            }

            return Get(product.StyleParentId.Value);
        }

        // NOTE: THIS HAS ONLY BEEN TESTED FOR THE FIRST LEVEL OF CHILDREN (DIDN'T BREAK UP BY PAGES, DOESN'T CHECK OUT OF STOCK ITEMS, ONLY APPLIES TO TYPE=STYLED)
        public IQueryable<Product> GetStyledChildren(Guid productId)
        {
            // Only products whose StyleParentId equals the given ID are matched, with their trait
            // values and each value's trait eagerly loaded.
            var childrenTraits = GetTable().Include(p => p.StyleTraitValues).ThenInclude(stv => stv.StyleTrait)
                .Where(p => p.StyleParentId == productId);

            return childrenTraits;
        }

        /// <summary>
        /// Adds the category if it is not already listed, then recurses into its parent. Recursion
        /// stops at a category with no parent or one whose parent has its own ID.
        /// </summary>
        private void GetCategoryTree(Category category, IList<Category> categoryTree)
        {
            // Contains prevents duplicates when several assigned categories share ancestors.
            if (!categoryTree.Contains(category))
            {
                categoryTree.Add(category);
            }

            if (category.Parent != null && category.Parent.Id != category.Id)
            {
                GetCategoryTree(category.Parent, categoryTree);
            }
        }

        /// <summary>
        /// Joins relation rows to products on RelatedProductId and keeps rows for this source
        /// product whose type name equals the given string and whose target product is in its
        /// active window. The query is returned unexecuted, so callers can compose further filters.
        /// </summary>
        public virtual IQueryable<Product> GetActiveRelatedProductsByType(Guid productId, string type)
        {
            var query = (from prp in DataProvider.LinqQuery<ProductRelatedProduct>()
                         join p in GetTable() on prp.RelatedProductId equals p.Id
                         where prp.ProductId == productId && prp.SystemListValue.Name == type
                               && p.ActivateOn < DateTimeProvider.Current.Now && (p.DeactivateOn ?? DateTimeOffset.MaxValue) > DateTimeProvider.Current.Now
                         select p);
            // The comparison happens in the query, so the type name must match the stored list
            // value name exactly.
            return query;
        }

        /// <summary>
        /// Lists every active related product of any type as (related product ID, type name) pairs.
        /// A product related under two types appears twice, once for each name.
        /// </summary>
        public virtual IEnumerable<KeyValuePair<Guid, string>> GetAllActiveRelatedProducts(Guid productId)
        {
            // The database query selects only the ID and type name; AsEnumerable moves the
            // KeyValuePair construction into memory after the query runs.
            var query = (from prp in DataProvider.LinqQuery<ProductRelatedProduct>()
                         join p in GetTable() on prp.RelatedProductId equals p.Id
                         where prp.ProductId == productId
                               && p.ActivateOn < DateTimeProvider.Current.Now && (p.DeactivateOn ?? DateTimeOffset.MaxValue) > DateTimeProvider.Current.Now
                         select new { o = p.Id, n = prp.SystemListValue.Name }).AsEnumerable().Select(o => new KeyValuePair<Guid, string>(o.o, o.n));

            // The returned sequence is lazy and re-runs the query each time it is enumerated.
            return query;
        }

        // Gets default unit of measure based on setting and priority: 1) customer product 2) style parent customer product 3) isdefault product unit of measure 4) product unit of measure
        public string GetDefaultUnitOfMeasure(Product product, Customer customer)
        {
            // The empty string marks "not found yet" so the later IsBlank check can fall through
            // to product-level defaults.
            var defaultUnitOfMeasure = String.Empty;
            var cpQuery = DataProvider.LinqQuery<CustomerProduct>();
            if (customer != null)
            {
                // Customer-product lookups are only tried when this customer has at least one
                // customer-product row for any product.
                if (cpQuery.Any(cp => cp.Customer.Id == customer.Id))
                {
                    // Looks for an entry for this exact product first.
                    var currentCustomerProduct =
                        cpQuery.FirstOrDefault(cp => cp.Customer.Id == customer.Id && cp.Product.Id == product.Id);

                    var parentProduct = GetStyleParent(product);
                    // A variant without its own customer entry falls back to the entry recorded
                    // for its style parent.
                    if (currentCustomerProduct == null && parentProduct != null)
                    {
                        currentCustomerProduct = cpQuery.FirstOrDefault(
                            cp => cp.Customer.Id == customer.Id && cp.Product.Id == parentProduct.Id);
                    }

                    // A customer entry whose UnitOfMeasure is blank still counts as not found,
                    // because the IsBlank check below applies to the value itself.
                    defaultUnitOfMeasure = currentCustomerProduct != null ? currentCustomerProduct.UnitOfMeasure : String.Empty;
                }
            }

            // Example: with no customer entry, a product whose unit list marks "CS" as default
            // returns "CS"; with no default flagged, it returns Product.UnitOfMeasure.
            if (defaultUnitOfMeasure.IsBlank())
            {
                // The product's own UnitOfMeasure is the final fallback, so the result may be
                // whatever that property holds, including null.
                defaultUnitOfMeasure = product.ProductUnitOfMeasures.FirstOrDefault(u => u.IsDefault)?.UnitOfMeasure ?? product.UnitOfMeasure;
            }

            return defaultUnitOfMeasure;
        }

        // Each property of the GetProductDataResult is optional. 
        // If a GetX property in the parameter is set then
        //     you should be able to query the corresponding result property with an x.FromProduct(1, 2, ..., N) query, 
        //     otherwise the result property is an empty collection.
        // If it is not set then the result property is an empty collection.
        // NOTE:
        // The result dictionaries in GetProductDataResult are safe to index into because they are '.ToDictionary' collections.  
        public GetProductDataResult GetProductData(GetProductDataParameter parameter)
        {
#pragma warning disable S103
            /* MAINTAINERS KEEP THIS SPROC IN SYNC WITH THE VARIOUS STUB SPROCS AND Dtos WHEN YOU ADD / REMOVE PARAMETERS
            GetProductData
              parameters: 
                      @ProductIDs, @WebsiteId, @LanguageID, @BillToId, @ShipToId, @CategoryId, @GetBrands, @GetProductLines, @GetCustomerProducts, 
                      @GetContent, @GetImages, @GetDocuments, @GetSpecifications, @GetProperties, @GetWarehouses, @GetAttributes, @GetVariantTraits, @GetChildTraitValues, 
                      @FilterForIsFilterAttributes, @FilterForIsComparableAttributes, @FilterForIncludeOnProductAttributes, @FilterForNotFromCategoryAttributes, @WebsiteSpecificAttributes,
                      @GetPersonalizationPersonaIds, @GetParentProducts, @GetHiddenProducts, @GetVendors, @GetBadges, @GetRuleManager
              result sets: 
                Products, ProductUOMs, ProductKitSections, ProductKitSectionOptions, Brands, ProductLines, CustomerProducts, ProductContents,
                ProductImages, Documents, SpecificationDocuments, SpecificationContentManagers,
                CPCustomProperties, ProductWarehouses, WarehouseCustomProperties, Warehouses, Attributes, VariantTraits, TraitValues, ChildTraitValues, PersonalizationPersonaIds, ParentProducts, Vendors,
                BadgeManager, Badges

            * SPROC VARIABLE MAP FOR GetProductData
            #TempProductIdTable = ProductIds
            @WebsiteId
            @LanguageId            
            @BillToId
            @ShipToId
            @CategoryId
            @GetBrands", @GetProductLines            
            @GetCustomerProducts
            @GetContent
            @GetImages
            @GetDocuments
            @GetSpecifications
            @GetProperties
            @GetWarehouses
            @GetAttributes
            @GetVariantTraits
            @GetChildTraitValues            
            @FilterForIsFilterAttributes
            @FilterForIsComparableAttributes
            @FilterForIncludeOnProductAttributes
            @FilterForNotFromCategoryAttributes
            @WebsiteSpecificAttributes
            @GetPersonalizationPersonaIds
            @GetParentProducts            
            @GetHiddenProducts
            @GetVendors
            @GetBadges
            @GetRuleManager
             */
#pragma warning restore S103
            var result = new GetProductDataResult();
            // Parameter names must match the stored procedure's; every Get and Filter flag is sent
            // so the procedure knows which result sets to emit.
            var parameters = new Collection<IDbDataParameter>
            {
                GetIdListParameter(parameter.ProductIds),
                new SqlParameter("@WebsiteId", parameter.WebsiteId),
                new SqlParameter("@LanguageId", parameter.LanguageId),
                new SqlParameter("@BillToId", parameter.BillToId),
                new SqlParameter("@ShipToId", parameter.ShipToId),
                new SqlParameter("@CategoryId", parameter.CategoryId),
                new SqlParameter("@GetBrands", parameter.GetBrands),
                new SqlParameter("@GetProductLines", parameter.GetProductLines),
                new SqlParameter("@GetCustomerProducts", parameter.GetCustomerProducts),
                new SqlParameter("@GetContent", parameter.GetContent),
                new SqlParameter("@GetImages", parameter.GetImages),
                new SqlParameter("@GetDocuments", parameter.GetDocuments),
                new SqlParameter("@GetSpecifications", parameter.GetSpecifications),
                new SqlParameter("@GetProperties", parameter.GetProperties),
                new SqlParameter("@GetWarehouses", parameter.GetWarehouses),
                new SqlParameter("@GetAttributes", parameter.GetAttributes),
                new SqlParameter("@GetVariantTraits", parameter.GetVariantTraits),
                new SqlParameter("@GetChildTraitValues", parameter.GetChildTraitValues),
                new SqlParameter("@FilterForIsFilterAttributes", parameter.FilterForIsFilterAttributes),
                new SqlParameter("@FilterForIsComparableAttributes", parameter.FilterForIsComparableAttributes),
                new SqlParameter("@FilterForIncludeOnProductAttributes", parameter.FilterForIncludeOnProductAttributes),
                new SqlParameter("@FilterForNotFromCategoryAttributes", parameter.FilterForNotFromCategoryAttributes),
                new SqlParameter("@WebsiteSpecificAttributes", parameter.WebsiteSpecificAttributes),
                new SqlParameter("@GetPersonalizationPersonaIds", parameter.GetPersonalizationPersonaIds),
                new SqlParameter("@GetParentProducts", parameter.GetParentProducts),
                new SqlParameter("@GetHiddenProducts", parameter.GetHiddenProducts),
                new SqlParameter("@GetVendors", parameter.GetVendors),
                new SqlParameter("@GetBadges", parameter.GetBadges),
                new SqlParameter("@GetRuleManager", parameter.GetRuleManager)
            };

            // Consumes result sets strictly in order: products, unit-of-measure, kit section and
            // kit option sets are always read, each optional group only when its flag is set, and
            // translation properties always last. Each read must be preceded by NextResult, so a
            // flag that disagrees with the procedure's output shifts every later set onto the
            // wrong type. Grouped sets become dictionaries from a parent key to a list.
            Action<System.Data.Common.DbDataReader> read =
                reader =>
                {
                    // Products are keyed by ID; a duplicate ID in the result set makes
                    // ToDictionary throw.
                    result.Products = DataProvider.CopyFromDbDataReader<Product>(reader).ToDictionary(o => o.Id, o => o);

                    reader.NextResult();
                    result.ProductUnitOfMeasures = DataProvider.CopyFromDbDataReader<ProductUnitOfMeasure>(reader).GroupBy(o => o.ProductId).ToDictionary(o => o.Key, o => o.Select(p => p).ToList() as ICollection<ProductUnitOfMeasure>);

                    reader.NextResult();
                    result.ProductKitSections = DataProvider.CopyFromDbDataReader<ProductKitSection>(reader).GroupBy(o => o.ProductId).ToDictionary(o => o.Key, o => o.Select(p => p).ToList() as ICollection<ProductKitSection>);

                    reader.NextResult();
                    // Kit options are grouped by their kit section, not by product, so callers go
                    // from product to section to options.
                    result.ProductKitSectionOptions = DataProvider.CopyFromDbDataReader<ProductKitSectionOption>(reader).GroupBy(o => o.ProductKitSectionId).ToDictionary(o => o.Key, o => o.Select(p => p).ToList() as ICollection<ProductKitSectionOption>);

                    if (parameter.GetBrands)
                    {
                        reader.NextResult();
                        result.Brands = DataProvider.CopyFromDbDataReader<Brand>(reader).ToDictionary(o => o.Id, o => o);
                    }

                    if (parameter.GetProductLines)
                    {
                        reader.NextResult();
                        result.ProductLines = DataProvider.CopyFromDbDataReader<ProductLine>(reader).ToDictionary(o => o.Id, o => o);
                    }

                    if (parameter.GetCustomerProducts)
                    {
                        reader.NextResult();
                        // Customer products are keyed by ProductId alone, so the set is expected
                        // to hold at most one row per product.
                        result.CustomerProducts = DataProvider.CopyFromDbDataReader<CustomerProduct>(reader).ToDictionary(o => o.ProductId, o => o);
                    }

                    if (parameter.GetContent)
                    {
                        reader.NextResult();
                        // Content rows are grouped by ContentManagerId, so lookups use the
                        // product's content manager ID rather than the product ID.
                        result.ProductContents = DataProvider.CopyFromDbDataReader<Content>(reader).GroupBy(o => o.ContentManagerId).ToDictionary(o => o.Key, o => o.Select(p => p).ToList() as ICollection<Content>);
                    }

                    if (parameter.GetImages)
                    {
                        reader.NextResult();
                        result.ProductImages = DataProvider.CopyFromDbDataReader<ProductImage>(reader).GroupBy(o => o.ProductId).ToDictionary(o => o.Key, o => o.Select(p => p).ToList() as ICollection<ProductImage>);
                    }

                    if (parameter.GetDocuments)
                    {
                        reader.NextResult();
                        result.Documents = DataProvider.CopyFromDbDataReader<Document>(reader).GroupBy(o => o.ParentId).ToDictionary(o => o.Key, o => o.Select(p => p).ToList() as ICollection<Document>);
                    }

                    // Specifications come as two consecutive sets: the specifications, then the
                    // content rows of their content managers.
                    if (parameter.GetSpecifications)
                    {
                        reader.NextResult();
                        // ProductId is nullable here and .Value is read directly, so every row in
                        // this set is expected to carry a product.
                        result.Specifications = DataProvider.CopyFromDbDataReader<Specification>(reader).GroupBy(o => o.ProductId.Value).ToDictionary(o => o.Key, o => o.Select(p => p).ToList() as ICollection<Specification>);

                        reader.NextResult();
                        result.SpecificationContents = DataProvider.CopyFromDbDataReader<Content>(reader).GroupBy(o => o.ContentManagerId).ToDictionary(o => o.Key, o => o.Select(p => p).ToList() as ICollection<Content>);
                    }

                    if (parameter.GetProperties)
                    {
                        reader.NextResult();
                        result.ProductProperties = DataProvider.CopyFromDbDataReader<CustomProperty>(reader).GroupBy(o => o.ParentId).ToDictionary(o => o.Key, o => o.Select(p => p).ToList() as ICollection<CustomProperty>);
                    }

                    // Warehouses come as three consecutive sets: product-warehouse rows, their
                    // custom properties grouped by parent ID, and the warehouse entities keyed by
                    // ID.
                    if (parameter.GetWarehouses)
                    {
                        reader.NextResult();
                        result.ProductWarehouses = DataProvider.CopyFromDbDataReader<ProductWarehouse>(reader).GroupBy(o => o.ProductId).ToDictionary(o => o.Key, o => o.Select(p => p).ToList() as ICollection<ProductWarehouse>);

                        reader.NextResult();
                        result.ProductWarehouseProperties = DataProvider.CopyFromDbDataReader<CustomProperty>(reader).GroupBy(o => o.ParentId).ToDictionary(o => o.Key, o => o.Select(p => p).ToList() as ICollection<CustomProperty>);

                        reader.NextResult();
                        result.Warehouses = DataProvider.CopyFromDbDataReader<Warehouse>(reader).ToDictionary(o => o.Id, o => o);
                    }

                    if (parameter.GetAttributes)
                    {
                        reader.NextResult();
                        // Attributes are read by column ordinal via GetProductAttribute; each row
                        // is copied into a DTO before the reader advances.
                        result.Attributes = Enumerate(reader)
                            .Select(GetProductAttribute)
                            .GroupBy(o => o.ProductId)
                            .ToDictionary(o => o.Key, o => o.Select(p => p).ToList() as ICollection<AttributeDto>);
                    }

                    // Variant traits come as two sets: traits grouped by style class, then trait
                    // values grouped by trait.
                    if (parameter.GetVariantTraits)
                    {
                        reader.NextResult();
                        result.VariantTraits = DataProvider.CopyFromDbDataReader<StyleTrait>(reader).GroupBy(o => o.StyleClassId).ToDictionary(o => o.Key, o => o.Select(p => p).ToList() as ICollection<StyleTrait>);

                        reader.NextResult();
                        result.TraitValues = DataProvider.CopyFromDbDataReader<StyleTraitValue>(reader).GroupBy(o => o.StyleTraitId).ToDictionary(o => o.Key, o => o.Select(p => p).ToList() as ICollection<StyleTraitValue>);
                    }

                    if (parameter.GetChildTraitValues)
                    {
                        reader.NextResult();
                        // Child trait rows carry the owning product ID next to the value's fields;
                        // they are read by ordinal and grouped by that product.
                        result.ChildTraitValues =
                            Enumerate(reader)
                                .Select(
                                    o => new
                                    {
                                        ProductId = o.GetGuid(ChildTraitValueFields.ProductId),
                                        StyleTraitValue = new StyleTraitValue
                                        {
                                            Id = o.GetGuid(ChildTraitValueFields.Id),
                                            StyleTraitId = o.GetGuid(ChildTraitValueFields.StyleTraitId),
                                            Value = o.GetString(ChildTraitValueFields.Value),
                                            Description = o.GetString(ChildTraitValueFields.Description)
                                        }
                                    })
                                .GroupBy(o => o.ProductId)
                                .ToDictionary(
                                    o => o.Key,
                                    o => o.Select(p => p.StyleTraitValue)
                                          .ToList() as ICollection<StyleTraitValue>);
                    }

                    if (parameter.GetPersonalizationPersonaIds)
                    {
                        reader.NextResult();
                        // Null IDs are mapped to Guid.Empty and then dropped, so the array holds
                        // only real persona IDs.
                        result.PersonalizationPersonaIds = Enumerate(reader)
                            .Select(o => o[0] == DBNull.Value ? Guid.Empty : o.GetGuid(0))
                            .Where(o => o != Guid.Empty).ToArray();
                    }

                    if (parameter.GetParentProducts)
                    {
                        reader.NextResult();
                        result.ParentProducts = DataProvider.CopyFromDbDataReader<Product>(reader).ToDictionary(o => o.Id, o => o);
                    }

                    if (parameter.GetVendors)
                    {
                        reader.NextResult();
                        result.Vendors = DataProvider.CopyFromDbDataReader<Vendor>(reader).ToDictionary(o => o.Id, o => o);
                    }

                    if (parameter.GetBadges)
                    {
                        reader.NextResult();
                        result.ProductBadges = DataProvider.CopyFromDbDataReader<BadgeProduct>(reader).GroupBy(o => o.ProductId).ToDictionary(o => o.Key, o => o.Select(p => p).ToList() as ICollection<BadgeProduct>);
                        reader.NextResult();
                        result.Badges = DataProvider.CopyFromDbDataReader<Badge>(reader).ToDictionary(o => o.Id, o => o);
                    }

                    // The rule manager group is two sets: managers keyed by ID, then their clauses
                    // grouped by RuleManagerId.
                    if (parameter.GetRuleManager)
                    {
                        reader.NextResult();

                        //first all the RuleManagers
                        result.RuleManagers = DataProvider.CopyFromDbDataReader<RuleManager>(reader).ToDictionary(o => o.Id, o => o);

                        //second all the Rule Clauses
                        reader.NextResult();
                        result.RuleClauses = DataProvider.CopyFromDbDataReader<RuleClause>(reader).GroupBy(o => o.RuleManagerId).ToDictionary(o => o.Key, o => o.Select(p => p).ToList() as ICollection<RuleClause>);
                    }

                    // This set is read regardless of flags, so the procedure must always emit it
                    // last.
                    reader.NextResult();

                    //all the translation properties
                    result.TranslationProperties = DataProvider.CopyFromDbDataReader<TranslationProperty>(reader).GroupBy(o => o.ParentId).ToDictionary(o => o.Key, o => o.Select(p => p).ToList() as ICollection<TranslationProperty>);
                };
            // Outside SQL Server the same callback is handed to RunGetProductData, so that path
            // must produce result sets in the same order as the stored procedure.
            if (!Jalnotec.Core.EntityFramework.DbConnectionFactory.IsSqlServer)
            {
                RunGetProductData(parameter, read);
            }
            else
            {
                DataProvider.SqlExecuteStoredProcedure("GetProductData", read, parameters);
            }

            return result;
        }

        /// <summary>
        /// Yields the same reader object once for each row, so each IDataRecord is valid only until
        /// the next Read; values must be copied out before the sequence advances.
        /// </summary>
        private static IEnumerable<IDataRecord> Enumerate(IDataReader reader)
        {
            while (reader.Read())
            {
                yield return reader;
            }
        }

        /// <summary>
        /// Maps one attribute row by fixed ordinals from AttributeFields. Only
        /// AttributeTypeSortOrder is checked for DBNull; the other columns are read directly.
        /// </summary>
        private static AttributeDto GetProductAttribute(IDataRecord dataRecord)
        {
            return new AttributeDto
                       {
                           ProductId = dataRecord.GetGuid(AttributeFields.ProductId),
                           AttributeTypeId = dataRecord.GetGuid(AttributeFields.AttributeTypeId),
                           Name = dataRecord.GetString(AttributeFields.Name),
                           Label = dataRecord.GetString(AttributeFields.Label),
                           IsFilter = dataRecord.GetBoolean(AttributeFields.IsFilter),
                           IsComparable = dataRecord.GetBoolean(AttributeFields.IsComparable),
                           IsSearchable = dataRecord.GetBoolean(AttributeFields.IsSearchable),
                           IncludeOnProduct = dataRecord.GetBoolean(AttributeFields.IncludeOnProduct),
                           AttributeValueId = dataRecord.GetGuid(AttributeFields.AttributeValueId),
                           Value = dataRecord.GetString(AttributeFields.Value),
                           SortOrder = dataRecord.GetInt32(AttributeFields.SortOrder),
                           AttributeTypeSortOrder = dataRecord.IsDBNull(AttributeFields.AttributeTypeSortOrder) ? (int?)null : dataRecord.GetInt32(AttributeFields.AttributeTypeSortOrder),
                       };
        }

        /// <summary>
        /// Row shape the procedure's result is copied into for GetProductIdsByExtendedNames;
        /// properties are filled from columns of the same names.
        /// </summary>
        private class ProductIdsToExtendedNames
        {
            public Guid Id { get; set; }

            public string ExtendedName { get; set; }

            public int Precedence { get; set; }
        }

        /// <summary>
        /// Column ordinals of the attribute result set; they must match the procedure's select
        /// order exactly.
        /// </summary>
        private static class AttributeFields
        {
            public const int ProductId = 0;
            public const int AttributeTypeId = 1;
            public const int Name = 2;
            public const int Label = 3;
            public const int IsFilter = 4;
            public const int IsComparable = 5;
            public const int IsSearchable = 6;
            public const int IncludeOnProduct = 7;
            public const int AttributeValueId = 8;
            public const int Value = 9;
            public const int SortOrder = 10;
            /// <summary>
            /// The only nullable column in the set, read as int? by GetProductAttribute.
            /// </summary>
            public const int AttributeTypeSortOrder = 11;
        }

        /// <summary>
        /// Column ordinals of the child trait value result set, with the owning product ID first,
        /// followed by the StyleTraitValue fields.
        /// </summary>
        private static class ChildTraitValueFields
        {
            public const int ProductId = 0;
            public const int Id = 1;
            public const int StyleTraitId = 2;
            public const int Value = 3;
            public const int Description = 4;
        }
    }
}
