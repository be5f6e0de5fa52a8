/*
 * Writes a DataSet of catalog rows into the database, creating or updating categories, products
 * and their attributes, specifications, content, related products, images, documents, style
 * classes and category links. ProcessJalteNoDataSet first builds a category tree for each website
 * listed on every Category row. It then walks each Product row and runs the per-table processors
 * for that product in a fixed order; category processors match rows by full category path and
 * product processors by ERP number. The GetOrCreate methods find an entity by natural key, insert
 * it when absent and record its id in a per-run cache. SyncCollection makes each collection match
 * the rows just read, and a single Save on the shared unit of work commits everything at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using Jalnotec.Admin;
using Jalnotec.Common.Providers;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.ApplicationDictionary.Entities;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.FieldMap;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.JalteNo.Interfaces;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.JalteNo
{
    /// <summary>
    /// Holds one unit of work for its whole lifetime, so every repository below tracks changes in
    /// the same context and a single Save commits them together.
    /// </summary>
    public class JalteNoRefreshService : IJalteNoRefreshService, IDependency
    {
        /// <summary>
        /// Incoming property name that GetPropertyName maps to the product's ContentManager
        /// property.
        /// </summary>
        private const string ProductContentPropertyName = "ProductContent";
        /// <summary>
        /// Sentinel value, compared case-insensitively, that the GetOrCreate methods and the
        /// specification processor treat like a blank value (no entity, or remove).
        /// </summary>
        private const string NullValue = "null";

        /// <summary>
        /// Every repository field is obtained from this instance, and ProcessJalteNoDataSet saves
        /// and clears it once per data set.
        /// </summary>
        private readonly IUnitOfWork unitOfWork;

        private readonly IRepository<Category> categoryRepository;
        private readonly IRepository<Product> productRepository;
        private readonly IRepository<AttributeType> attributeTypeRepository;
        private readonly IRepository<AttributeValue> attributeValueRepository;
        private readonly IRepository<CategoryAttributeType> categoryAttributeTypeRepository;
        private readonly IRepository<Specification> specificationRepository;
        private readonly IRepository<Content> contentRepository;
        private readonly IRepository<SystemListValue> systemListValueRepository;
        private readonly IRepository<SystemList> systemListRepository;
        private readonly IRepository<ProductRelatedProduct> productRelatedProductRepository;
        private readonly IRepository<ProductImage> productImageRepository;
        private readonly IRepository<Document> documentRepository;
        private readonly IRepository<ContentManager> contentManagerRepository;
        private readonly IRepository<Vendor> vendorRepository;
        private readonly IRepository<Brand> brandRepository;
        private readonly IRepository<ProductLine> productLineRepository;
        private readonly IRepository<StyleClass> styleClassRepository;
        private readonly IRepository<StyleTrait> styleTraitRepository;
        private readonly IRepository<StyleTraitValue> styleTraitValueRepository;

        private readonly ILanguageRepository languageRepository;
        private readonly IPersonaRepository personaRepository;

        private readonly IEntityDefinitionProvider entityDefinitionProvider;

        /// <summary>
        /// Maps a key built from the entity type name and its natural key values to the entity id.
        /// GetEntity reads it and SaveEntityId writes it, and ProcessJalteNoDataSet empties it
        /// after each run.
        /// </summary>
        private Dictionary<string, Guid> entityIds = new Dictionary<string, Guid>();

        public JalteNoRefreshService(IUnitOfWorkFactory unitOfWorkFactory, IEntityDefinitionProvider entityDefinitionProvider)
        {
            // The unit of work is taken once here; all repositories in this constructor come from
            // it, so they share its change tracking.
            this.unitOfWork = unitOfWorkFactory.GetUnitOfWork();

            this.categoryRepository = this.unitOfWork.GetRepository<Category>();
            this.productRepository = this.unitOfWork.GetRepository<Product>();
            this.attributeTypeRepository = this.unitOfWork.GetRepository<AttributeType>();
            this.attributeValueRepository = this.unitOfWork.GetRepository<AttributeValue>();
            this.categoryAttributeTypeRepository = this.unitOfWork.GetRepository<CategoryAttributeType>();
            this.specificationRepository = this.unitOfWork.GetRepository<Specification>();
            this.contentRepository = this.unitOfWork.GetRepository<Content>();
            this.systemListValueRepository = this.unitOfWork.GetRepository<SystemListValue>();
            this.systemListRepository = this.unitOfWork.GetRepository<SystemList>();
            this.productRelatedProductRepository = this.unitOfWork.GetRepository<ProductRelatedProduct>();
            this.productImageRepository = this.unitOfWork.GetRepository<ProductImage>();
            this.documentRepository = this.unitOfWork.GetRepository<Document>();
            this.contentManagerRepository = this.unitOfWork.GetRepository<ContentManager>();
            this.vendorRepository = this.unitOfWork.GetRepository<Vendor>();
            this.brandRepository = this.unitOfWork.GetRepository<Brand>();
            this.productLineRepository = this.unitOfWork.GetRepository<ProductLine>();
            this.styleClassRepository = this.unitOfWork.GetRepository<StyleClass>();
            this.styleTraitRepository = this.unitOfWork.GetRepository<StyleTrait>();
            this.styleTraitValueRepository = this.unitOfWork.GetRepository<StyleTraitValue>();

            // Language and persona use typed repositories because GetOrCreateContent and
            // GetLanguageId need their cached-default and cached-list lookups.
            this.languageRepository = this.unitOfWork.GetTypedRepository<ILanguageRepository>();
            this.personaRepository = this.unitOfWork.GetTypedRepository<IPersonaRepository>();

            this.entityDefinitionProvider = entityDefinitionProvider;
        }

        /// <summary>
        /// Category tables are handled before product tables. ProcessCategoryProductDataTable can
        /// only link products to categories collected in processedCategories, so that list must be
        /// complete before the product loop starts.
        /// </summary>
        public void ProcessJalteNoDataSet(DataSet dataSet)
        {
            var processedCategories = new List<Category>();
            // GetCategories is lazy, so each category is created or loaded just before its two
            // processors run. A category path listed for two websites gives two separate Category
            // entities.
            foreach (var category in this.GetCategories(dataSet.Tables["Category"]))
            {
                this.ProcessCategoryDataTable(category, dataSet.Tables["Category"]);
                this.ProcessCategoryAttributeDataTable(category, dataSet.Tables["CategoryAttribute"]);

                processedCategories.Add(category);
            }

            // The Product entity definition is fetched once and reused for every product row. Its
            // Properties list decides which ProductProperty names are applied and how.
            var productEntityDefinition = this.entityDefinitionProvider.GetByNameForRoles("Product", new List<string> { "BRARETIA_Admin" });

            // A product number that appears in several Product rows is yielded, and so processed,
            // once per row.
            foreach (var product in this.GetProducts(dataSet.Tables["Product"]))
            {
                // This must come before ProcessProductStyleTraitValueDataTable, which needs the
                // StyleParent set here, and before ProcessStyleTraitDataTable, which copies
                // ShortDescription onto the style class.
                this.ProcessProductDataTable(product, dataSet.Tables["Product"]);

                this.ProcessProductPropertyDataTable(product, dataSet.Tables["ProductProperty"], productEntityDefinition);

                this.ProcessProductAttributeDataTable(product, dataSet.Tables["ProductAttribute"]);

                this.ProcessProductSpecificationDataTable(product, dataSet.Tables["ProductSpecification"]);

                this.ProcessProductRelatedProductDataTable(product, dataSet.Tables["ProductRelatedProduct"]);

                this.ProcessProductImageDataTable(product, dataSet.Tables["ProductImage"]);

                this.ProcessProductDocumentDataTable(product, dataSet.Tables["ProductDocument"]);

                this.ProcessStyleTraitDataTable(product, dataSet.Tables["StyleTrait"]);

                this.ProcessStyleTraitValueDataTable(product, dataSet.Tables["StyleTraitValue"]);

                this.ProcessProductStyleTraitValueDataTable(product, dataSet.Tables["ProductStyleTraitValue"]);

                this.ProcessCategoryProductDataTable(product, processedCategories, dataSet.Tables["CategoryProduct"]);
            }

            // Nothing is written until this single Save, so an exception in any processor leaves
            // the whole data set unsaved.
            this.unitOfWork.Save();
            // Clearing the tracked entities and the id cache together keeps ids from this run out
            // of the next call, which runs against a fresh context.
            this.unitOfWork.Clear(true);
            this.entityIds.Clear();
        }

        /// <summary>
        /// Yields one category per website id on the row, each the leaf of the colon-separated
        /// CategoryName path. Websites holds comma-separated GUIDs; empty entries are dropped, and
        /// a value that is not a GUID makes Guid.Parse throw.
        /// </summary>
        private IEnumerable<Category> GetCategories(DataTable categoryDataTable)
        {
            if (categoryDataTable == null)
            {
                yield break;
            }

            foreach (DataRow dataRow in categoryDataTable.Rows)
            {
                var categoryName = ParseColumnValue(dataRow, "CategoryName", string.Empty);
                var websiteIds = ParseColumnValue(dataRow, "Websites", string.Empty).Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries).Select(o => Guid.Parse(o));
                foreach (var websiteId in websiteIds)
                {
                    yield return this.GetOrCreateCategory(websiteId, categoryName);
                }
            }
        }

        /// <summary>
        /// Blank or "null" product numbers give null from GetOrCreateProduct, so those rows are
        /// skipped.
        /// </summary>
        private IEnumerable<Product> GetProducts(DataTable productDataTable)
        {
            if (productDataTable == null)
            {
                yield break;
            }

            foreach (DataRow dataRow in productDataTable.Rows)
            {
                var product = this.GetOrCreateProduct(ParseColumnValue(dataRow, "ProductNumber", string.Empty));
                if (product != null)
                {
                    yield return product;
                }
            }
        }

        #region Category Methods

        /// <summary>
        /// Rows are matched by comparing CategoryName with the path rebuilt from the category's
        /// Parent chain, so a row must spell the full path, such as "Tools:Saws". When several rows
        /// match, the last one's values stay.
        /// </summary>
        private void ProcessCategoryDataTable(Category category, DataTable categoryDataTable)
        {
            if (categoryDataTable == null)
            {
                return;
            }

            var currentCategoryName = this.GetCategoryName(category);
            var currentDataRows = categoryDataTable.AsEnumerable().Where(o => ParseColumnValue(o, "CategoryName", string.Empty) == currentCategoryName);
            foreach (var dataRow in currentDataRows)
            {
                category.SortOrder = ParseColumnValue(dataRow, "DisplaySequence", 0);
                category.UrlSegment = ParseColumnValue(dataRow, "UrlSegment", string.Empty);
                // ActivateOn falls back to the current time when the column is missing or does not
                // parse, and DeactivateOn falls back to null.
                category.ActivateOn = ParseColumnValue(dataRow, "ActivateOn", DateTimeProvider.Current.Now);
                category.DeactivateOn = ParseColumnValue<DateTimeOffset?>(dataRow, "DeactivateOn", null);
            }
        }

        /// <summary>
        /// Makes the category's attribute type links match exactly the Name values listed for its
        /// path. A category with no rows in a present table loses all its links.
        /// </summary>
        private void ProcessCategoryAttributeDataTable(Category category, DataTable categoryAttributeDataTable)
        {
            if (categoryAttributeDataTable == null)
            {
                return;
            }

            var currentCategoryAttributeTypes = new List<CategoryAttributeType>();
            var currentCategoryName = this.GetCategoryName(category);
            var currentDataRows = categoryAttributeDataTable.AsEnumerable().Where(o => ParseColumnValue(o, "CategoryName", string.Empty) == currentCategoryName);
            foreach (var dataRow in currentDataRows)
            {
                var attributeType = this.GetOrCreateAttributeType(ParseColumnValue(dataRow, "Name", string.Empty));
                var categoryAttributeType = this.GetOrCreateCategoryAttributeType(category, attributeType);

                currentCategoryAttributeTypes.Add(categoryAttributeType);
            }

            // With the default deleteEntity, links not listed any more are removed from the
            // collection and deleted from the repository.
            SyncCollection(this.categoryAttributeTypeRepository, category.CategoryAttributeTypes, currentCategoryAttributeTypes);
        }

        #endregion

        #region Product Methods

        /// <summary>
        /// A missing ProductTitle or UrlSegment column still assigns an empty string, because
        /// ParseColumnValue returns the given default and the assignment is unconditional.
        /// </summary>
        private void ProcessProductDataTable(Product product, DataTable productDataTable)
        {
            if (productDataTable == null)
            {
                return;
            }

            var currentDataRows = productDataTable.AsEnumerable().Where(o => ParseColumnValue(o, "ProductNumber", string.Empty) == product.ErpNumber);
            foreach (var dataRow in currentDataRows)
            {
                product.ShortDescription = ParseColumnValue(dataRow, "ProductTitle", string.Empty);
                product.UrlSegment = ParseColumnValue(dataRow, "UrlSegment", string.Empty);

                // An empty Parent leaves any existing StyleParent unchanged. A non-blank number is
                // looked up or created as its own product, so a parent that appears only here
                // still gets a product record.
                var styleParentNumber = ParseColumnValue(dataRow, "Parent", string.Empty);
                if (!string.IsNullOrEmpty(styleParentNumber))
                {
                    // GetOrCreateProduct returns null for "null", so a Parent value of "null"
                    // clears the style parent.
                    product.StyleParent = this.GetOrCreateProduct(styleParentNumber);
                    product.StyleParentId = product.StyleParent?.Id;
                }
            }
        }

        /// <summary>
        /// Each ProductProperty row names a Product property by Name, matched case-insensitively
        /// against the entity definition. Unknown names are skipped without error.
        /// </summary>
        private void ProcessProductPropertyDataTable(Product product, DataTable productPropertyDataTable, EntityDefinitionDto productEntityDefinition)
        {
            if (productPropertyDataTable == null)
            {
                return;
            }
            
            // The rows are materialized into a list because GetPropertyValue searches the same
            // product's rows again, for the Brand row when resolving a ProductLine.
            var currentProductPropertyDataRows = productPropertyDataTable.AsEnumerable().Where(o => ParseColumnValue(o, "ProductNumber", string.Empty) == product.ErpNumber).ToList();
            foreach (var productPropertyDataRow in currentProductPropertyDataRows)
            {
                var propertyName = this.GetPropertyName(productPropertyDataRow);

                var propertyDefinition = productEntityDefinition.Properties.FirstOrDefault(o => o.Name.Equals(propertyName, StringComparison.OrdinalIgnoreCase));
                if (propertyDefinition != null)
                {
                    var propertyValue = this.GetPropertyValue(propertyDefinition, productPropertyDataRow, currentProductPropertyDataRows);
                    // ContentManager properties, coming from the ProductContent name, get a new
                    // content revision instead of a direct assignment. A content manager is
                    // created first when the product has none.
                    if (propertyDefinition.PropertyType == typeof(ContentManager))
                    {
                        product.ContentManager = product.ContentManager ?? this.CreateContentManager("Product");
                        this.GetOrCreateContent(product.ContentManager, propertyValue.ToString());
                    }
                    else if (propertyDefinition.IsCustomProperty)
                    {
                        // Custom properties are stored as strings through SetProperty; other
                        // mapped properties go through FieldMapHelper with the typed value from
                        // GetPropertyValue.
                        product.SetProperty(propertyName, propertyValue.ToString());
                    }
                    else
                    {
                        FieldMapHelper.SetPropertyValue(typeof(Product), product, propertyName, propertyValue, null);
                    }
                }
            }
        }

        /// <summary>
        /// Only ProductContent is renamed, compared case-insensitively; every other name is
        /// returned exactly as it is in the row.
        /// </summary>
        private string GetPropertyName(DataRow productPropertyDataRow)
        {
            var propertyName = ParseColumnValue(productPropertyDataRow, "Name", string.Empty);
            if (propertyName.Equals(ProductContentPropertyName, StringComparison.OrdinalIgnoreCase))
            {
                return "ContentManager";
            }

            return propertyName;
        }

        /// <summary>
        /// Returns an entity for Vendor, Brand, ProductLine and ReplacementProduct properties and
        /// the raw Value string for anything else. The entity lookups return null for blank or
        /// "null" values.
        /// </summary>
        private object GetPropertyValue(PropertyDefinitionDto propertyDefinition, DataRow productPropertyDataRow, List<DataRow> productPropertyDataRows)
        {
            var value = ParseColumnValue(productPropertyDataRow, "Value", string.Empty);
            if (propertyDefinition.PropertyType == typeof(Vendor))
            {
                return this.GetOrCreateVendor(value);
            }
            if (propertyDefinition.PropertyType == typeof(Brand))
            {
                return this.GetOrCreateBrand(value);
            }
            if (propertyDefinition.PropertyType == typeof(ProductLine))
            {
                // A ProductLine needs its brand from the same product's row whose Name is exactly
                // Brand. With no such row, FirstOrDefault yields null, ParseColumnValue returns an
                // empty string, GetOrCreateBrand returns null, and so the product line comes back
                // as null.
                var brandName = ParseColumnValue(productPropertyDataRows.FirstOrDefault(o => o.Field<string>("Name") == "Brand"), "Value", string.Empty);
                var brand = this.GetOrCreateBrand(brandName);

                return this.GetOrCreateProductLine(brand, value);
            }
            if (propertyDefinition.Name.Equals("ReplacementProduct", StringComparison.OrdinalIgnoreCase))
            {
                return this.GetOrCreateProduct(value);
            }

            return value;
        }

        /// <summary>
        /// AttributeType flags are written from every row that names the type, across all products,
        /// so the last row processed in the run sets them. A missing or unparsable flag column
        /// resets that flag to false.
        /// </summary>
        private void ProcessProductAttributeDataTable(Product product, DataTable productAttributeDataTable)
        {
            if (productAttributeDataTable == null)
            {
                return;
            }

            var currentAttributeValues = new List<AttributeValue>();
            var currentDataRows = productAttributeDataTable.AsEnumerable().Where(o => ParseColumnValue(o, "ProductNumber", string.Empty) == product.ErpNumber);
            foreach (var dataRow in currentDataRows)
            {
                var attributeType = this.GetOrCreateAttributeType(ParseColumnValue(dataRow, "Name", string.Empty));
                attributeType.IsFilter = ParseColumnValue(dataRow, "IsFilter", false);
                attributeType.IsComparable = ParseColumnValue(dataRow, "IsComparable", false);
                attributeType.IncludeOnProduct = ParseColumnValue(dataRow, "IncludeOnProduct", false);

                // Attribute values are keyed only by attribute type and value text, so one
                // AttributeValue entity can belong to many products at once.
                var attributeValue = this.GetOrCreateAttributeValue(attributeType, ParseColumnValue(dataRow, "Value", string.Empty));

                currentAttributeValues.Add(attributeValue);
            }

            // deleteEntity is false because a value dropped from this product may still be linked
            // to other products; only the link is removed.
            SyncCollection(this.attributeValueRepository, product.AttributeValues, currentAttributeValues, false);
        }

        /// <summary>
        /// A Specification row with a blank or "null" Value retires that specification. It is
        /// looked up without creating it, marked inactive and left out of currentSpecifications. If
        /// the product still holds it, the SyncCollection call below removes and deletes it.
        /// </summary>
        private void ProcessProductSpecificationDataTable(Product product, DataTable productSpecificationDataTable)
        {
            if (productSpecificationDataTable == null)
            {
                return;
            }

            var currentSpecifications = new List<Specification>();
            var currentDataRows = productSpecificationDataTable.AsEnumerable().Where(o => ParseColumnValue(o, "ProductNumber", string.Empty) == product.ErpNumber);
            foreach (var dataRow in currentDataRows)
            {
                var name = ParseColumnValue(dataRow, "Name", string.Empty);
                var value = ParseColumnValue(dataRow, "Value", string.Empty);
                if (value.IsBlank() || value.EqualsIgnoreCase(NullValue))
                {
                    var deletingSpecification = this.GetOrCreateSpecification(product.Id, name, false);
                    if (deletingSpecification != null)
                    {
                        deletingSpecification.IsActive = false;
                    }

                    continue;
                }

                // Specifications are keyed by product id, a null category and Name, so a second
                // row with the same name updates the same entity.
                var specification = this.GetOrCreateSpecification(product.Id, name, true);
                specification.SortOrder = ParseColumnValue(dataRow, "SortOrder", 0);
                specification.Description = ParseColumnValue(dataRow, "Description", string.Empty);

                // GetOrCreateContent inserts a new revision only when the decoded text differs
                // from the latest matching content, so re-sending the same value adds nothing.
                this.GetOrCreateContent(specification.ContentManager, value);

                currentSpecifications.Add(specification);
            }

            SyncCollection(this.specificationRepository, product.Specifications, currentSpecifications);
        }

        /// <summary>
        /// Each link is keyed by product, related product and relationship type, where the type is
        /// a ProductRelationship system list value named by the row's Name. Related products that
        /// don't exist yet are created as bare products.
        /// </summary>
        private void ProcessProductRelatedProductDataTable(Product product, DataTable productRelatedProductDataTable)
        {
            if (productRelatedProductDataTable == null)
            {
                return;
            }

            var currentProductRelatedProducts = new List<ProductRelatedProduct>();
            var currentDataRows = productRelatedProductDataTable.AsEnumerable().Where(o => ParseColumnValue(o, "ProductNumber", string.Empty) == product.ErpNumber);
            foreach (var dataRow in currentDataRows)
            {
                // A related product number that is blank or "null" gives null here, and the
                // row is skipped.
                var relatedProduct = this.GetOrCreateProduct(ParseColumnValue(dataRow, "RelatedProductNumber", string.Empty));
                if (relatedProduct == null)
                {
                    continue;
                }

                var systemList = this.GetOrCreateSystemList("ProductRelationship");
                var systemListValue = this.GetOrCreateSystemListValue(systemList, ParseColumnValue(dataRow, "Name", string.Empty));

                var productRelatedProduct = this.GetOrCreateProductRelatedProduct(product, relatedProduct, systemListValue);

                currentProductRelatedProducts.Add(productRelatedProduct);
            }

            SyncCollection(this.productRelatedProductRepository, product.ProductRelatedProducts, currentProductRelatedProducts);
        }

        /// <summary>
        /// Images are keyed by product and SortOrder, with a missing or unparsable SortOrder read
        /// as 0. Two rows with the same SortOrder therefore update one image, the later row's
        /// fields win, and SyncCollection adds that image only once.
        /// </summary>
        private void ProcessProductImageDataTable(Product product, DataTable productImageDataTable)
        {
            if (productImageDataTable == null)
            {
                return;
            }

            var currentProductImages = new List<ProductImage>();
            var currentDataRows = productImageDataTable.AsEnumerable().Where(o => ParseColumnValue(o, "ProductNumber", string.Empty) == product.ErpNumber);
            foreach (var dataRow in currentDataRows)
            {
                var productImage = this.GetOrCreateProductImage(product, ParseColumnValue(dataRow, "SortOrder", 0));
                productImage.Name = ParseColumnValue(dataRow, "Name", string.Empty);
                productImage.SmallImagePath = ParseColumnValue(dataRow, "UrlSmall", string.Empty);
                productImage.MediumImagePath = ParseColumnValue(dataRow, "UrlMedium", string.Empty);
                productImage.LargeImagePath = ParseColumnValue(dataRow, "UrlLarge", string.Empty);
                productImage.AltText = ParseColumnValue(dataRow, "AltText", string.Empty);

                currentProductImages.Add(productImage);
            }

            SyncCollection(this.productImageRepository, product.ProductImages, currentProductImages);
        }

        /// <summary>
        /// Documents are keyed by product id and Name. Language is resolved by code, falling back
        /// to the default language when the code is blank or unknown.
        /// </summary>
        private void ProcessProductDocumentDataTable(Product product, DataTable productDocumentDataTable)
        {
            if (productDocumentDataTable == null)
            {
                return;
            }

            var currentDocuments = new List<Document>();
            var currentDataRows = productDocumentDataTable.AsEnumerable().Where(o => ParseColumnValue(o, "ProductNumber", string.Empty) == product.ErpNumber);
            foreach (var dataRow in currentDataRows)
            {
                var document = this.GetOrCreateDocument(product.Id, ParseColumnValue(dataRow, "Name", string.Empty));
                document.Description = ParseColumnValue(dataRow, "Description", string.Empty);
                document.FilePath = ParseColumnValue(dataRow, "ExternalFileUrl", string.Empty);
                document.LanguageId = this.GetLanguageId(ParseColumnValue(dataRow, "Language", string.Empty));
                document.DocumentType = ParseColumnValue(dataRow, "Type", string.Empty);
                document.ParentTable = "Product";

                currentDocuments.Add(document);
            }

            SyncCollection(this.documentRepository, product.Documents, currentDocuments);
        }

        /// <summary>
        /// Unlike the other processors, having no rows for this product returns before any change,
        /// so existing style traits are kept. When rows exist, the product becomes the root of a
        /// style class named by its own ERP number.
        /// </summary>
        private void ProcessStyleTraitDataTable(Product product, DataTable styleTraitDataTable)
        {
            if (styleTraitDataTable == null)
            {
                return;
            }

            var currentDataRows = styleTraitDataTable.AsEnumerable().Where(o => ParseColumnValue(o, "ProductNumber", string.Empty) == product.ErpNumber);
            if (!currentDataRows.Any())
            {
                return;
            }

            var styleClass = this.GetOrCreateStyleClass(product.ErpNumber);
            styleClass.Description = product.ShortDescription;
            styleClass.IsActive = true;
            // Assigning StyleClassId links the product to the class before SyncCollection replaces
            // the class's traits with the ones listed below.
            product.StyleClassId = styleClass.Id;

            var currentStyleTraits = new List<StyleTrait>();
            foreach (var dataRow in currentDataRows)
            {
                // DisplayName is the trait's lookup key and is stored as its Name, while the row's
                // Name column goes into Description.
                var styleTrait = this.GetOrCreateStyleTrait(styleClass.Id, ParseColumnValue(dataRow, "DisplayName", string.Empty));
                styleTrait.Description = ParseColumnValue(dataRow, "Name", string.Empty);
                styleTrait.SortOrder = ParseColumnValue(dataRow, "SortOrder", 0);

                currentStyleTraits.Add(styleTrait);
            }

            SyncCollection(this.styleTraitRepository, styleClass.StyleTraits, currentStyleTraits);
        }

        /// <summary>
        /// Values are grouped per trait and each trait's collection is synced separately. Traits
        /// that have no rows for this product in this table keep their values.
        /// </summary>
        private void ProcessStyleTraitValueDataTable(Product product, DataTable styleTraitValueDataTable)
        {
            if (styleTraitValueDataTable == null)
            {
                return;
            }

            var currentStyleTraitValues = new Dictionary<StyleTrait, List<StyleTraitValue>>();
            var currentDataRows = styleTraitValueDataTable.AsEnumerable().Where(o => ParseColumnValue(o, "ProductNumber", string.Empty) == product.ErpNumber);
            foreach (var dataRow in currentDataRows)
            {
                // Looks up the style class by this product's own ERP number, the same key
                // ProcessStyleTraitDataTable uses; if that processor did not create it, it is
                // created here.
                var styleClass = this.GetOrCreateStyleClass(product.ErpNumber);
                var styleTrait = this.GetOrCreateStyleTrait(styleClass.Id, ParseColumnValue(dataRow, "DisplayName", string.Empty));
                var styleTraitValue = this.GetOrCreateStyleTraitValue(styleTrait.Id, ParseColumnValue(dataRow, "Value", string.Empty));
                styleTraitValue.SortOrder = ParseColumnValue(dataRow, "SortOrder", 0);
                styleTraitValue.IsDefault = ParseColumnValue(dataRow, "IsDefault", false);

                if (currentStyleTraitValues.ContainsKey(styleTrait))
                {
                    currentStyleTraitValues[styleTrait].Add(styleTraitValue);
                }
                else
                {
                    currentStyleTraitValues.Add(styleTrait, new List<StyleTraitValue> { styleTraitValue });
                }
            }

            foreach (var currentStyleTraitValue in currentStyleTraitValues)
            {
                SyncCollection(this.styleTraitValueRepository, currentStyleTraitValue.Key.StyleTraitValues, currentStyleTraitValue.Value);
            }
        }

        /// <summary>
        /// Applies to style children only: without a StyleParent, set earlier in the loop by
        /// ProcessProductDataTable, nothing happens. The trait values are resolved under the
        /// parent's style class and created there if missing.
        /// </summary>
        private void ProcessProductStyleTraitValueDataTable(Product product, DataTable productStyleTraitValueDataTable)
        {
            if (productStyleTraitValueDataTable == null || product.StyleParent == null)
            {
                return;
            }

            var currentStyleTraitValues = new List<StyleTraitValue>();
            var currentDataRows = productStyleTraitValueDataTable.AsEnumerable().Where(o => ParseColumnValue(o, "ProductNumber", string.Empty) == product.ErpNumber);
            foreach (var dataRow in currentDataRows)
            {
                var styleClass = this.GetOrCreateStyleClass(product.StyleParent.ErpNumber);
                var styleTrait = this.GetOrCreateStyleTrait(styleClass.Id, ParseColumnValue(dataRow, "DisplayName", string.Empty));
                var styleTraitValue = this.GetOrCreateStyleTraitValue(styleTrait.Id, ParseColumnValue(dataRow, "Value", string.Empty));

                currentStyleTraitValues.Add(styleTraitValue);
            }

            // deleteEntity is false because these values belong to the parent's traits and may be
            // selected by other children too; only this product's link is dropped.
            SyncCollection(this.styleTraitValueRepository, product.StyleTraitValues, currentStyleTraitValues, false);
        }

        /// <summary>
        /// Only categories built from this data set's Category table can be matched. A CategoryName
        /// that matches nothing adds no link, and existing links to categories outside that list
        /// are removed.
        /// </summary>
        private void ProcessCategoryProductDataTable(Product product, IEnumerable<Category> categories, DataTable categoryProductDataTable)
        {
            if (categoryProductDataTable == null)
            {
                return;
            }

            var currentCategories = new List<Category>();
            var currentDataRows = categoryProductDataTable.AsEnumerable().Where(o => ParseColumnValue(o, "ProductNumber", string.Empty) == product.ErpNumber);
            foreach (var dataRow in currentDataRows)
            {
                var categoryName = ParseColumnValue(dataRow, "CategoryName", string.Empty);
                // Matching is by full path only, so a path listed for several websites links the
                // product to the category on every one of them.
                var foundCategories = categories.Where(o => this.GetCategoryName(o) == categoryName);

                currentCategories.AddRange(foundCategories);
            }

            // deleteEntity is false so that unlinking a product only removes the association and
            // the category itself stays.
            SyncCollection(this.categoryRepository, product.Categories, currentCategories, false);
        }

        #endregion

        #region Entity Methods

        /// <summary>
        /// Adds every item in currentCollection that is missing from existingCollection, then
        /// removes every existing item not in currentCollection; both checks use Contains. Example:
        /// existing {A, B} and current {B, C} ends as {B, C}. When deleteEntity is true, A is also
        /// deleted from the repository.
        /// </summary>
        private static void SyncCollection<T>(IRepository<T> repository, ICollection<T> existingCollection, ICollection<T> currentCollection, bool deleteEntity = true)
            where T : EntityBase
        {
            foreach (var item in currentCollection)
            {
                if (!existingCollection.Contains(item))
                {
                    existingCollection.Add(item);
                }
            }

            // ToList takes a snapshot first, because removing items from a collection while
            // enumerating it would throw.
            foreach (var deletingItem in existingCollection.Where(o => !currentCollection.Contains(o)).ToList())
            {
                existingCollection.Remove(deletingItem);

                if (deleteEntity)
                {
                    repository.Delete(deletingItem);
                }
            }
        }

        /// <summary>
        /// Walks the colon-separated path from the root and finds or creates each level under the
        /// previous one. For "Tools:Saws" on website W, it first resolves Tools with a null parent,
        /// then Saws with Tools as parent, and returns Saws. A name with no segments returns null.
        /// </summary>
        private Category GetOrCreateCategory(Guid websiteId, string categoryName)
        {
            Category category = null;
            var categoryNames = categoryName.Split(new[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < categoryNames.Length; i++)
            {
                var currentCategoryName = categoryNames[i];

                var parent = category;
                Guid? parentId = parent?.Id;

                // Parent is expanded so that GetCategoryName can rebuild the full path from a
                // loaded category without further lookups.
                var entityQuery = this.categoryRepository.GetTable().Expand(o => o.CategoryAttributeTypes).Expand(o => o.Parent).Where(o => o.WebsiteId == websiteId && o.ParentId == parentId && o.Name == currentCategoryName);
                // The natural key (website, parent id, name) is the same one SaveEntityId records
                // below, so later lookups for the same level in this run use the cached id.
                category = this.GetEntity(this.categoryRepository, entityQuery, websiteId, parentId, currentCategoryName);
                if (category == null)
                {
                    category = this.categoryRepository.Create();
                    category.Name = currentCategoryName;
                    category.UrlSegment = currentCategoryName;
                    category.ShortDescription = currentCategoryName;
                    category.WebsiteId = websiteId;
                    category.Parent = parent;
                    category.ParentId = parentId;
                    // Each new category gets its own content manager, and the id is copied so the
                    // foreign key is set along with the navigation property.
                    category.ContentManager = this.CreateContentManager("Category");
                    category.ContentManagerId = category.ContentManager.Id;

                    this.categoryRepository.Insert(category);
                }

                this.SaveEntityId<Category>(category.Id, websiteId, parentId, currentCategoryName);
            }

            return category;
        }

        /// <summary>
        /// Returns null for a blank or "null" number. Several callers rely on this: to skip rows,
        /// to clear a style parent or a replacement product.
        /// </summary>
        private Product GetOrCreateProduct(string erpNumber)
        {
            if (erpNumber.IsBlank() || erpNumber.EqualsIgnoreCase(NullValue))
            {
                return null;
            }

            // The collections that the product processors later sync are expanded here, so they
            // are loaded before SyncCollection compares them.
            var entityQuery = this.productRepository.GetTable().Expand(o => o.AttributeValues).Expand(o => o.Specifications).Expand(o => o.ProductRelatedProducts).Expand(o => o.ProductImages).Expand(o => o.Documents).Expand(o => o.Categories).Where(o => o.ErpNumber == erpNumber);
            var product = this.GetEntity(this.productRepository, entityQuery, erpNumber);
            if (product == null)
            {
                // A new product defaults its name, URL segment and short description to the ERP
                // number until the Product row sets better values.
                product = this.productRepository.Create();
                product.ErpNumber = erpNumber;
                product.Name = erpNumber;
                product.UrlSegment = erpNumber;
                product.ShortDescription = erpNumber;
                product.ContentManager = this.CreateContentManager("Product");
                product.ContentManagerId = product.ContentManager.Id;

                this.productRepository.Insert(product);
            }

            this.SaveEntityId<Product>(product.Id, erpNumber);

            return product;
        }

        /// <summary>
        /// Attribute types are shared by name across all categories and products. A new type uses
        /// its name as its label.
        /// </summary>
        private AttributeType GetOrCreateAttributeType(string name)
        {
            var entityQuery = this.attributeTypeRepository.GetTable().Where(o => o.Name == name);
            var attributeType = this.GetEntity(this.attributeTypeRepository, entityQuery, name);
            if (attributeType == null)
            {
                attributeType = this.attributeTypeRepository.Create();
                attributeType.Name = name;
                attributeType.Label = name;

                this.attributeTypeRepository.Insert(attributeType);
            }

            this.SaveEntityId<AttributeType>(attributeType.Id, name);

            return attributeType;
        }

        private AttributeValue GetOrCreateAttributeValue(AttributeType attributeType, string value)
        {
            var entityQuery = this.attributeValueRepository.GetTable().Where(o => o.AttributeTypeId == attributeType.Id && o.Value == value);
            var attributeValue = this.GetEntity(this.attributeValueRepository, entityQuery, attributeType.Id, value);
            if (attributeValue == null)
            {
                attributeValue = this.attributeValueRepository.Create();
                attributeValue.AttributeTypeId = attributeType.Id;
                attributeValue.Value = value;

                this.attributeValueRepository.Insert(attributeValue);
            }

            this.SaveEntityId<AttributeValue>(attributeValue.Id, attributeType.Id, value);

            return attributeValue;
        }

        private CategoryAttributeType GetOrCreateCategoryAttributeType(Category category, AttributeType attributeType)
        {
            var entityQuery = this.categoryAttributeTypeRepository.GetTable().Where(o => o.CategoryId == category.Id && o.AttributeTypeId == attributeType.Id);
            var categoryAttributeType = this.GetEntity(this.categoryAttributeTypeRepository, entityQuery, category.Id, attributeType.Id);
            if (categoryAttributeType == null)
            {
                categoryAttributeType = this.categoryAttributeTypeRepository.Create();
                categoryAttributeType.CategoryId = category.Id;
                categoryAttributeType.AttributeTypeId = attributeType.Id;

                this.categoryAttributeTypeRepository.Insert(categoryAttributeType);
            }

            this.SaveEntityId<CategoryAttributeType>(categoryAttributeType.Id, category.Id, attributeType.Id);

            return categoryAttributeType;
        }

        /// <summary>
        /// With shouldCreateNewSpecification false, an unknown name returns null and nothing is
        /// inserted or cached.
        /// </summary>
        private Specification GetOrCreateSpecification(Guid productId, string name, bool shouldCreateNewSpecification)
        {
            // ContentManager.Contents is expanded because GetOrCreateContent searches that
            // collection for the latest revision.
            var entityQuery = this.specificationRepository.GetTable().Expand(o => o.ContentManager.Contents).Where(o => o.ProductId == productId && o.CategoryId == null && o.Name == name);
            var specification = this.GetEntity(this.specificationRepository, entityQuery, productId, null, name);
            if (specification == null)
            {
                if (!shouldCreateNewSpecification)
                {
                    return null;
                }

                specification = this.specificationRepository.Create();
                specification.ProductId = productId;
                specification.Name = name;
                specification.ContentManager = this.CreateContentManager("Specification");
                specification.ContentManagerId = specification.ContentManager.Id;

                this.specificationRepository.Insert(specification);
            }

            this.SaveEntityId<Specification>(specification.Id, productId, null, name);

            return specification;
        }

        /// <summary>
        /// Finds the latest content for the default language, persona and device type, ordered by
        /// PublishToProductionOn. When that content is missing or its Html differs from the decoded
        /// input, a new row is inserted that is already approved and published now. Example: latest
        /// revision 3 with other text gives revision 4; identical text returns revision 3 without
        /// inserting.
        /// </summary>
        private Content GetOrCreateContent(ContentManager contentManager, string html)
        {            
            var defaultLanguage = this.languageRepository.GetCachedDefault();
            var defaultPersona = this.personaRepository.GetCachedDefault();
            var defaultDeviceType = DeviceType.Default.ToString();
            // The input is HTML-decoded before comparing, so an encoded value and its decoded twin
            // count as the same text.
            html = HttpUtility.HtmlDecode(html);

            var content = contentManager
                .Contents
                .OrderByDescending(o => o.PublishToProductionOn)
                .FirstOrDefault(o => o.LanguageId == defaultLanguage.Id && o.PersonaId == defaultPersona.Id && o.DeviceType == defaultDeviceType);

            if (content == null || content.Html != html)
            {
                var currentDateTime = DateTimeProvider.Current.Now;
                var revision = content != null ? content.Revision + 1 : 1;

                content = this.contentRepository.Create();
                content.ContentManagerId = contentManager.Id;
                content.PublishToProductionOn = currentDateTime;
                content.SubmittedForApprovalOn = currentDateTime;
                content.ApprovedOn = currentDateTime;
                content.LanguageId = defaultLanguage.Id;
                content.PersonaId = defaultPersona.Id;
                content.DeviceType = defaultDeviceType;
                content.Html = html;
                // Without a current admin context or user profile, both user profile ids stay
                // null.
                content.CreatedByAdminUserProfileId = AdminContext.Current?.UserProfile?.Id;
                content.ApprovedByAdminUserProfileId = AdminContext.Current?.UserProfile?.Id;
                content.Revision = revision;

                this.contentRepository.Insert(content);
            }

            return content;
        }

        /// <summary>
        /// Relationship types are system list values keyed by list id and name; a name that is new
        /// gets a new value in the list.
        /// </summary>
        private SystemListValue GetOrCreateSystemListValue(SystemList systemList, string name)
        {
            var entityQuery = this.systemListValueRepository.GetTable().Where(o => o.SystemListId == systemList.Id && o.Name == name);
            var systemListValue = this.GetEntity(this.systemListValueRepository, entityQuery, systemList.Id, name);
            if (systemListValue == null)
            {
                systemListValue = this.systemListValueRepository.Create();
                systemListValue.SystemListId = systemList.Id;
                systemListValue.Name = name;

                this.systemListValueRepository.Insert(systemListValue);
            }

            this.SaveEntityId<SystemListValue>(systemListValue.Id, systemList.Id, name);

            return systemListValue;
        }

        /// <summary>
        /// The only caller passes "ProductRelationship"; the list is created on first use and then
        /// cached by that name.
        /// </summary>
        private SystemList GetOrCreateSystemList(string name)
        {
            var entityQuery = this.systemListRepository.GetTable().Where(o => o.Name == "ProductRelationship");
            var systemList = this.GetEntity(this.systemListRepository, entityQuery, "ProductRelationship");
            if (systemList == null)
            {
                systemList = this.systemListRepository.Create();
                systemList.Name = name;

                this.systemListRepository.Insert(systemList);
            }

            this.SaveEntityId<SystemList>(systemList.Id, "ProductRelationship");

            return systemList;
        }

        private ProductRelatedProduct GetOrCreateProductRelatedProduct(Product product, Product relatedProduct, SystemListValue systemListValue)
        {
            var entityQuery = this.productRelatedProductRepository.GetTable().Where(o => o.ProductId == product.Id && o.RelatedProductId == relatedProduct.Id && o.SystemListValueId == systemListValue.Id);
            var productRelatedProduct = this.GetEntity(this.productRelatedProductRepository, entityQuery, product.Id, relatedProduct.Id, systemListValue.Id);
            if (productRelatedProduct == null)
            {
                productRelatedProduct = this.productRelatedProductRepository.Create();
                productRelatedProduct.ProductId = product.Id;
                productRelatedProduct.RelatedProductId = relatedProduct.Id;
                productRelatedProduct.SystemListValueId = systemListValue.Id;

                this.productRelatedProductRepository.Insert(productRelatedProduct);
            }

            this.SaveEntityId<ProductRelatedProduct>(productRelatedProduct.Id, product.Id, relatedProduct.Id, systemListValue.Id);

            return productRelatedProduct;
        }

        private ProductImage GetOrCreateProductImage(Product product, int sortOrder)
        {
            var entityQuery = this.productImageRepository.GetTable().Where(o => o.ProductId == product.Id && o.SortOrder == sortOrder);
            var productImage = this.GetEntity(this.productImageRepository, entityQuery, product.Id, sortOrder);
            if (productImage == null)
            {
                productImage = this.productImageRepository.Create();
                productImage.ProductId = product.Id;
                productImage.SortOrder = sortOrder;

                this.productImageRepository.Insert(productImage);
            }

            this.SaveEntityId<ProductImage>(productImage.Id, product.Id, sortOrder);

            return productImage;
        }

        private Document GetOrCreateDocument(Guid parentId, string name)
        {
            var entityQuery = this.documentRepository.GetTable().Where(o => o.ParentId == parentId && o.Name == name);
            var document = this.GetEntity(this.documentRepository, entityQuery, parentId, name);
            if (document == null)
            {
                document = this.documentRepository.Create();
                document.ParentId = parentId;
                document.Name = name;

                this.documentRepository.Insert(document);
            }

            this.SaveEntityId<Document>(document.Id, parentId, name);

            return document;
        }

        /// <summary>
        /// Always inserts a new content manager and never reuses one; name is the owning entity
        /// kind, such as Product, Category or Specification.
        /// </summary>
        private ContentManager CreateContentManager(string name)
        {
            var contentManager = this.contentManagerRepository.Create();

            contentManager.Name = name;

            this.contentManagerRepository.Insert(contentManager);

            return contentManager;
        }

        /// <summary>
        /// A new vendor uses the name as its vendor number as well.
        /// </summary>
        private Vendor GetOrCreateVendor(string name)
        {
            if (name.IsBlank() || name.EqualsIgnoreCase(NullValue))
            {
                return null;
            }

            var entityQuery = this.vendorRepository.GetTable().Where(o => o.Name == name);
            var vendor = this.GetEntity(this.vendorRepository, entityQuery, name);
            if (vendor == null)
            {
                vendor = this.vendorRepository.Create();
                vendor.Name = name;
                vendor.VendorNumber = name;

                this.vendorRepository.Insert(vendor);
            }

            this.SaveEntityId<Vendor>(vendor.Id, name);

            return vendor;
        }

        private Brand GetOrCreateBrand(string name)
        {
            if (name.IsBlank() || name.EqualsIgnoreCase(NullValue))
            {
                return null;
            }

            var entityQuery = this.brandRepository.GetTable().Where(o => o.Name == name);
            var brand = this.GetEntity(this.brandRepository, entityQuery, name);
            if (brand == null)
            {
                brand = this.brandRepository.Create();
                brand.Name = name;
                brand.UrlSegment = name;

                this.brandRepository.Insert(brand);
            }

            this.SaveEntityId<Brand>(brand.Id, name);

            return brand;
        }

        /// <summary>
        /// A null brand returns null, which is the case when GetPropertyValue finds no usable Brand
        /// row for the product.
        /// </summary>
        private ProductLine GetOrCreateProductLine(Brand brand, string name)
        {
            if (brand == null || name.IsBlank() || name.EqualsIgnoreCase(NullValue))
            {
                return null;
            }

            var entityQuery = this.productLineRepository.GetTable().Where(o => o.BrandId == brand.Id && o.Name == name);
            var productLine = this.GetEntity(this.productLineRepository, entityQuery, brand.Id, name);
            if (productLine == null)
            {
                productLine = this.productLineRepository.Create();
                productLine.BrandId = brand.Id;
                productLine.Name = name;
                productLine.UrlSegment = name;

                this.productLineRepository.Insert(productLine);
            }

            this.SaveEntityId<ProductLine>(productLine.Id, brand.Id, name);

            return productLine;
        }

        /// <summary>
        /// Style classes are keyed by name, and this code always passes a product ERP number: the
        /// product's own in ProcessStyleTraitDataTable and ProcessStyleTraitValueDataTable, the
        /// parent's in ProcessProductStyleTraitValueDataTable.
        /// </summary>
        private StyleClass GetOrCreateStyleClass(string name)
        {
            var entityQuery = this.styleClassRepository.GetTable().Where(o => o.Name == name);
            var styleClass = this.GetEntity(this.styleClassRepository, entityQuery, name);
            if (styleClass == null)
            {
                styleClass = this.styleClassRepository.Create();
                styleClass.Name = name;

                this.styleClassRepository.Insert(styleClass);
            }

            this.SaveEntityId<StyleClass>(styleClass.Id, name);

            return styleClass;
        }

        private StyleTrait GetOrCreateStyleTrait(Guid styleClassId, string name)
        {
            var entityQuery = this.styleTraitRepository.GetTable().Where(o => o.StyleClassId == styleClassId && o.Name == name);
            var styleTrait = this.GetEntity(this.styleTraitRepository, entityQuery, styleClassId, name);            
            if (styleTrait == null)
            {
                styleTrait = this.styleTraitRepository.Create();
                styleTrait.StyleClassId = styleClassId;
                styleTrait.Name = name;

                this.styleTraitRepository.Insert(styleTrait);
            }

            this.SaveEntityId<StyleTrait>(styleTrait.Id, styleClassId, name);

            return styleTrait;
        }

        private StyleTraitValue GetOrCreateStyleTraitValue(Guid styleTraitId, string value)
        {
            var entityQuery = this.styleTraitValueRepository.GetTable().Where(o => o.StyleTraitId == styleTraitId && o.Value == value);
            var styleTraitValue = this.GetEntity(this.styleTraitValueRepository, entityQuery, styleTraitId, value);
            if (styleTraitValue == null)
            {
                styleTraitValue = this.styleTraitValueRepository.Create();
                styleTraitValue.StyleTraitId = styleTraitId;
                styleTraitValue.Value = value;

                this.styleTraitValueRepository.Insert(styleTraitValue);
            }

            this.SaveEntityId<StyleTraitValue>(styleTraitValue.Id, styleTraitId, value);

            return styleTraitValue;
        }

        #endregion

        #region Utility Methods

        // Needed for performance reasons.
        private T GetEntity<T>(IRepository repository, IQueryable<T> entityQuery, params object[] naturalKeys)
        {
            // The key joins the type name and natural keys with dashes, and a null key becomes an
            // empty part. Example: a specification for product P named Size gives
            // "Specification-P--Size". On a cache miss the query runs; on a hit the entity is
            // fetched by the stored id.
            var key = $"{typeof(T).Name}-{string.Join("-", naturalKeys)}";
            if (!this.entityIds.ContainsKey(key))
            {
                return entityQuery.FirstOrDefault();
            }

            // The non-generic repository returns object, so the result is cast through object to
            // T.
            return (T) (object) repository.GetAsBusinessObject(this.entityIds[key]);
        }

        // Needed for performance reasons.
        private void SaveEntityId<T>(Guid id, params object[] naturalKeys)
        {
            // Only the first id stored for a key is kept; later calls with the same key leave the
            // entry unchanged.
            var key = $"{typeof(T).Name}-{string.Join("-", naturalKeys)}";
            if (!this.entityIds.ContainsKey(key))
            {
                this.entityIds.Add(key, id);
            }
        }

        /// <summary>
        /// Rebuilds the colon-separated path by prepending each parent's name. Example: Saws under
        /// Tools under a root with no parent gives "Tools:Saws". A null category gives an empty
        /// string.
        /// </summary>
        private string GetCategoryName(Category category)
        {
            var fullCategoryName = string.Empty;
            while  (category != null)
            {
                fullCategoryName = category.Name +  (string.IsNullOrEmpty(fullCategoryName) ? "" : ":" + fullCategoryName);
                category = category.Parent;
            }

            return fullCategoryName;
        }

        private Guid GetLanguageId(string languageCode)
        {
            // Language codes match case-insensitively; a blank or unknown code falls back to the
            // cached default language.
            var language = this.languageRepository.GetCachedLanguages().FirstOrDefault(o => o.LanguageCode.EqualsIgnoreCase(languageCode)) ?? this.languageRepository.GetCachedDefault();

            return language.Id;
        }
        
        /// <summary>
        /// Returns defaultValue when the row is null, the column is missing, or a DateTimeOffset,
        /// bool or int value does not parse. A DBNull cell reads as an empty string, so string
        /// columns get "" rather than the default, while an int column read from such a cell gets
        /// the default.
        /// </summary>
        private static T ParseColumnValue<T>(DataRow dataRow, string columnName, T defaultValue)
        {
            if (dataRow?.Table.Columns.Contains(columnName) != true)
            {
                return defaultValue;
            }

            var value = dataRow[columnName].ToString();
            if (typeof(T) == typeof(DateTimeOffset) || typeof(T) == typeof(DateTimeOffset?))
            {
                if (!DateTimeOffset.TryParse(value, out var offsetResult))
                {
                    return defaultValue;
                }

                // Both the nullable and non-nullable DateTimeOffset requests are converted to
                // DateTimeOffset; the boxed result unboxes into either T.
                return (T)Convert.ChangeType(offsetResult, typeof(DateTimeOffset));
            }

            if (typeof(T) == typeof(bool))
            {
                // bool.TryParse accepts only true or false in any letter case, so "1" or "yes"
                // falls back to defaultValue.
                if (!bool.TryParse(value, out var boolResult))
                {
                    return defaultValue;
                }

                return (T)Convert.ChangeType(boolResult, typeof(T));
            }

            if (typeof(T) == typeof(int))
            {
                if (!int.TryParse(value, out var intResult))
                {
                    return defaultValue;
                }

                return (T)Convert.ChangeType(intResult, typeof(T));
            }

            // For string this returns the cell text itself; any other T not handled above goes
            // through Convert.ChangeType, which throws when the text cannot convert.
            return (T)Convert.ChangeType(value, typeof(T));
        }

        #endregion
    }
}
