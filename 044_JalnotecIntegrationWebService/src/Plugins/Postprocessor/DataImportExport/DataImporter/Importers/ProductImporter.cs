/*
 * Turns one spreadsheet row for a product into an import property dictionary, then applies the
 * row's relationship data to the stored Product. GetProperties runs a series of extractors in a
 * fixed order: style class or parent with variant traits, categories, attributes, related
 * products, specifications and images. After each extractor it drops the columns that extractor
 * consumed, so base.GetProperties receives only the remaining plain columns. Most extractors
 * encode a relationship as a "Collection.<Kind>..." key whose value is an Id or a NUL-joined
 * tuple; ProcessEntitySpecificProperties matches those prefixes, attaches the related records to
 * the product and removes the keys. Missing attribute types and values, style classes, traits and
 * trait values are created and inserted through the unit of work, while unknown products raise a
 * DataException.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Interfaces;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataImporter.Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataImporter.Importers
{
	using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces;

	[DependencyName("Product")]
    public class ProductImporter : DefaultImporter
    {
        public ProductImporter(
            IUnitOfWorkFactory unitOfWorkFactory,
            IEntityDefinitionHelper entityDefinitionHelper,
            IEntityValidator entityValidator,
            IDataContentHelper dataContentHelper)
            : base(unitOfWorkFactory, entityDefinitionHelper, entityValidator, dataContentHelper)
        {
        }

        /// <summary>
        /// Adds the columns that GetProperties turns into Collection keys itself to the base list;
        /// the entries ending in a dot mirror the prefixes matched there.
        /// </summary>
        public override IEnumerable<string> GetColumnsToSkipValidation()
        {
            var columns = base.GetColumnsToSkipValidation().ToList();
            columns.Add("Category");
            columns.Add("Categories");
            columns.Add("VariantTrait.");
            columns.Add("Attribute.");
            columns.Add("RelatedProduct.CrossSell");
            columns.Add("RelatedProduct.Accessory");
            columns.Add("Specification");
            columns.Add("ProductImage");
            return columns;
        }

        protected override Dictionary<string, string> GetProperties(string entityName, Dictionary<string, string> spreadsheetProperties)
        {
            // For a dotted entity name such as "A.B", the property type is resolved from the first
            // two parts; for an undotted name the name itself is used. The result feeds the
            // styleClass and styleParent label lookups below.
            var nameParts = entityName.Split('.').Select(o => o.Trim()).ToList();
            var propertyTypeName = nameParts.Count > 1 ? EntityDefinitionHelper.GetPropertyTypeName(nameParts[0], nameParts[1]) : nameParts[0];

            var properties = new Dictionary<string, string>();

            // Each extractor reads spreadsheetProperties before the columns it consumed are
            // removed, so this order of extract-then-remove steps must be kept. Dictionary.Add
            // throws if two steps produce the same key, which the distinct Collection prefixes
            // avoid between these extractors.
            var productProperties = GetStyleClassProperties(entityName, spreadsheetProperties);
            foreach (var productProperty in productProperties)
            {
                properties.Add(productProperty.Key, productProperty.Value);
            }

            // Remove VariantTraits
            var styleClassLabel = this.EntityDefinitionHelper.GetPropertyLabel(propertyTypeName, "styleClass");
            var styleParentLabel = this.EntityDefinitionHelper.GetPropertyLabel(propertyTypeName, "styleParent");
            // Removal matches the style class and parent labels by StartsWith, while
            // GetStyleClassProperties finds the style class column by Contains and the parent
            // column by exact match.
            var variantTraitProperties = spreadsheetProperties.Where(o =>
                o.Key.StartsWith("VariantTrait.", StringComparison.OrdinalIgnoreCase) ||
                o.Key.StartsWith(styleClassLabel, StringComparison.OrdinalIgnoreCase) || o.Key.StartsWith(styleParentLabel, StringComparison.OrdinalIgnoreCase)).ToArray();
            RemovePropertiesFromCollection(variantTraitProperties, spreadsheetProperties);

            // The category helper gets the unit of work and the same, already trimmed, spreadsheet
            // row; its keys are the ones ProcessEntitySpecificProperties later matches with the
            // "Collection.CategoryId" prefix.
            var categoryProperties = CategoryImporterHelper.GetCategoryCollectionProperties(UnitOfWork, entityName, spreadsheetProperties);
            foreach (var categoryProperty in categoryProperties)
            {
                properties.Add(categoryProperty.Key, categoryProperty.Value);
            }

            // Remove Categories
            var categoryProps = spreadsheetProperties.Where(o => o.Key.EqualsIgnoreCase("Category") || o.Key.EqualsIgnoreCase("Categories")).ToArray();
            RemovePropertiesFromCollection(categoryProps, spreadsheetProperties);

            var attributeProperties = GetAttributeProperties(entityName, spreadsheetProperties);
            foreach (var attributeProperty in attributeProperties)
            {
                properties.Add(attributeProperty.Key, attributeProperty.Value);
            }

            // Remove Attributes
            var attributeProps = spreadsheetProperties.Where(o => o.Key.StartsWith("Attribute.", StringComparison.OrdinalIgnoreCase)).ToArray();
            RemovePropertiesFromCollection(attributeProps, spreadsheetProperties);

            var relatedProductProperties = GetRelatedProductProperties(entityName, spreadsheetProperties);
            foreach (var relatedProductProperty in relatedProductProperties)
            {
                properties.Add(relatedProductProperty.Key, relatedProductProperty.Value);
            }

            // Remove RelatedProducts
            var relatedProductProps = spreadsheetProperties.Where(o => o.Key.EqualsIgnoreCase("RelatedProduct.CrossSell") || o.Key.EqualsIgnoreCase("RelatedProduct.Accessory")).ToArray();
            RemovePropertiesFromCollection(relatedProductProps, spreadsheetProperties);

            var specificationProperties = GetSpecificationProperties(entityName, spreadsheetProperties);
            foreach (var specificationProperty in specificationProperties)
            {
                properties.Add(specificationProperty.Key, specificationProperty.Value);
            }

            // Remove Specifications
            var specificationProps = spreadsheetProperties.Where(o => o.Key.StartsWith("Specification", StringComparison.OrdinalIgnoreCase)).ToArray();
            RemovePropertiesFromCollection(specificationProps, spreadsheetProperties);

            var imageProperties = GetImageProperties(spreadsheetProperties);
            foreach (var imageProperty in imageProperties)
            {
                properties.Add(imageProperty.Key, imageProperty.Value);
            }

            // Remove ProductImages
            var imageProps = spreadsheetProperties.Where(o => o.Key.StartsWith("ProductImage", StringComparison.OrdinalIgnoreCase)).ToArray();
            RemovePropertiesFromCollection(imageProps, spreadsheetProperties);

            // Handle other properties
            var baseProperties = base.GetProperties(entityName, spreadsheetProperties);
            foreach (var baseProperty in baseProperties)
            {
                properties.Add(baseProperty.Key, baseProperty.Value);
            }

            return properties;
        }

        /// <summary>
        /// Expects storedEntity to be a Product. Each block takes the keys with its prefix,
        /// attaches the resolved record unless the collection already holds it, and removes the key
        /// from properties so it does not stay in the dictionary after this method.
        /// </summary>
        protected override void ProcessEntitySpecificProperties(Dictionary<string, string> properties, IBusinessObject storedEntity)
        {
            var product = storedEntity as Product;

            var categoryRepository = UnitOfWork.GetRepository<Category>();
            var attributeValueRepository = UnitOfWork.GetRepository<AttributeValue>();
            var productRepository = UnitOfWork.GetRepository<Product>();
            var systemListValueRepository = UnitOfWork.GetRepository<SystemListValue>();
            var productRelatedProductRepository = UnitOfWork.GetRepository<ProductRelatedProduct>();

            // ToArray takes a snapshot because the loop removes keys from properties; enumerating
            // the live Where query while removing would throw InvalidOperationException.
            var categoryProperties = properties.Where(o => o.Key.StartsWith("Collection.CategoryId", StringComparison.OrdinalIgnoreCase)).ToArray();
            foreach (var categoryProperty in categoryProperties)
            {
                var category = categoryRepository.Get(categoryProperty.Value);

                // The Contains check keeps a re-imported row from adding the same category twice.
                if (!product.Categories.Contains(category))
                {
                    product.Categories.Add(category);
                }

                properties.Remove(categoryProperty.Key);
            }

            var attributeProperties = properties.Where(o => o.Key.StartsWith("Collection.AttributeId", StringComparison.OrdinalIgnoreCase)).ToArray();
            foreach (var attributeProperty in attributeProperties)
            {
                var attributeValue = attributeValueRepository.Get(attributeProperty.Value);

                if (!product.AttributeValues.Contains(attributeValue))
                {
                    product.AttributeValues.Add(attributeValue);
                }

                properties.Remove(attributeProperty.Key);
            }

            var crossSellProperties = properties.Where(o => o.Key.StartsWith("Collection.CrossSellId", StringComparison.OrdinalIgnoreCase)).ToArray();
            foreach (var crossSellProperty in crossSellProperties)
            {
                var crossSellProduct = productRepository.Get(crossSellProperty.Value);

                // The "CrossSell" list value is looked up by exact name on every iteration, and
                // the import stops with a DataException if it does not exist.
                var crossSell = systemListValueRepository.GetTable().FirstOrDefault(o => o.Name == "CrossSell");
                if (crossSell == null)
                {
                    throw new DataException("CrossSell is not a valid system list value.");
                }

                // An existing link row for the same list value, product and related product is
                // reused; otherwise a new one is built with SortOrder 0. The Contains check then
                // prevents a second copy in the collection.
                var crossSellItem = productRelatedProductRepository.GetTable().FirstOrDefault(o => o.SystemListValueId == crossSell.Id && o.ProductId == product.Id && o.RelatedProductId == crossSellProduct.Id) ??
                                    new ProductRelatedProduct
                                    {
                                        SystemListValueId = crossSell.Id,
                                        ProductId = product.Id,
                                        RelatedProductId = crossSellProduct.Id,
                                        SortOrder = 0
                                    };

                if (!product.ProductRelatedProducts.Contains(crossSellItem))
                {
                    product.ProductRelatedProducts.Add(crossSellItem);
                }

                properties.Remove(crossSellProperty.Key);
            }

            var accessoryProperties = properties.Where(o => o.Key.StartsWith("Collection.AccessoryId", StringComparison.OrdinalIgnoreCase)).ToArray();
            foreach (var accessoryProperty in accessoryProperties)
            {
                var accessoryProduct = productRepository.Get(accessoryProperty.Value);

                // Same as the cross-sell block, but with the "Accessory" list value, so one
                // product can be linked to another under both kinds.
                var accessory = systemListValueRepository.GetTable().FirstOrDefault(o => o.Name == "Accessory");
                if (accessory == null)
                {
                    throw new DataException("Accessory is not a valid system list value.");
                }

                var accessoryItem = productRelatedProductRepository.GetTable().FirstOrDefault(o => o.SystemListValueId == accessory.Id && o.ProductId == product.Id && o.RelatedProductId == accessoryProduct.Id) ??
                                    new ProductRelatedProduct
                                    {
                                        SystemListValueId = accessory.Id,
                                        ProductId = product.Id,
                                        RelatedProductId = accessoryProduct.Id,
                                        SortOrder = 0
                                    };

                if (!product.ProductRelatedProducts.Contains(accessoryItem))
                {
                    product.ProductRelatedProducts.Add(accessoryItem);
                }

                properties.Remove(accessoryProperty.Key);
            }

            var specificationProperties = properties.Where(o => o.Key.StartsWith("Collection.Specification", StringComparison.OrdinalIgnoreCase)).ToArray();
            foreach (var specificationProperty in specificationProperties)
            {
                // Split on the NUL separator that GetSpecificationProperties joins with, so colons
                // in the name, value or content key are kept as they are.
                // GetSpecificationProperties always joins exactly three fields, so parts[2]
                // exists.
                var parts = specificationProperty.Value.Split(new[] { '\u0000' }, 3).Select(o => o.Trim()).ToArray();
                var specificationName = parts[0];
                var specificationValue = parts[1];
                var specificationContentMaxKey = parts[2];

                // A blank name skips the specification, but its key is still removed below.
                if (!specificationName.IsBlank())
                {
                    // An existing specification is matched by exact, case-sensitive name; a new
                    // one gets its own ContentManager named "Specification".
                    var specification = product.Specifications.FirstOrDefault(o => o.Name == specificationName) ?? new Specification { Name = specificationName, ContentManager = new ContentManager { Name = "Specification" } };
                    specification.Value = specificationValue;

                    // The content key is wrapped under "CurrentDefaultContent" so
                    // GetContentProperties can read it like a spreadsheet column, and the single
                    // key/value pair it returns is rewrapped for ProcessContent.
                    var specificationContentMaxKeyPair = new Dictionary<string, string>
                    {
                        { "CurrentDefaultContent", specificationContentMaxKey },
                    };

                    var specificationContent = this.DataContentHelper.GetContentProperties(specificationContentMaxKeyPair, this.UnitOfWork);
                    var specificationContentDictonary = new Dictionary<string, string> { { specificationContent.Key, specificationContent.Value } };

                    // The job parameter counts as set only when it equals "true", ignoring case;
                    // any other value, including none, passes false to ProcessContent.
                    var ignoreBlankFields = this.GetJobDefinitionParameter("IgnoreBlankFields").EqualsIgnoreCase("true");

                    DataContentHelper.ProcessContent(specificationContentDictonary, specification, this.UnitOfWork, ignoreBlankFields);

                    if (!product.Specifications.Contains(specification))
                    {
                        product.Specifications.Add(specification);
                    }
                }

                properties.Remove(specificationProperty.Key);
            }

            // Images go through an overridable method so a subclass can change how they map onto
            // ProductImages.
            ProcessProductImageProperties(product, properties);

            // These keys come only from the style parent branch of GetStyleClassProperties.
            var styleTraitValueProperties = properties.Where(o => o.Key.StartsWith("Collection.StyleTraitValueId", StringComparison.OrdinalIgnoreCase)).ToArray();
            foreach (var styleTraitValueProperty in styleTraitValueProperties)
            {
                var styleTraitValue = this.UnitOfWork.GetRepository<StyleTraitValue>().Get(styleTraitValueProperty.Value);
                if (!product.StyleTraitValues.Contains(styleTraitValue))
                {
                    product.StyleTraitValues.Add(styleTraitValue);
                }

                properties.Remove(styleTraitValueProperty.Key);
            }
        }

        /// <summary>
        /// Images are numbered from 1 in the order the dictionary enumerates the matching keys, and
        /// that number is used as SortOrder. For example, keys ProductImage.1 and ProductImage.2
        /// overwrite the images with SortOrder 1 and 2 or create them; images with higher sort
        /// orders are left untouched.
        /// </summary>
        protected virtual void ProcessProductImageProperties(Product product, Dictionary<string, string> properties)
        {
            var imageProperties = properties.Where(o => o.Key.StartsWith("Collection.ProductImage", StringComparison.OrdinalIgnoreCase)).ToArray();

            var imageNumber = 1;
            foreach (var imageProperty in imageProperties)
            {
                // GetImageProperties always joins five fields with NUL, so parts[0] through
                // parts[4] exist for values it produced.
                var parts = imageProperty.Value.Split(new[] { '\u0000' }).Select(o => o.Trim()).ToArray();
                var smallImagePath = parts[0];
                var mediumImagePath = parts[1];
                var largeImagePath = parts[2];
                var name = parts[3];
                var altText = parts[4];

                var image = product.ProductImages.FirstOrDefault(o => o.SortOrder == imageNumber) ?? new ProductImage { SortOrder = imageNumber };
                image.SmallImagePath = smallImagePath;
                image.MediumImagePath = mediumImagePath;
                image.LargeImagePath = largeImagePath;
                image.Name = name;
                image.AltText = altText;

                if (!product.ProductImages.Contains(image))
                {
                    product.ProductImages.Add(image);
                }

                properties.Remove(imageProperty.Key);
                imageNumber++;
            }
        }

        /// <summary>
        /// Groups are read as Specification1., Specification2. and so on, stopping at the first
        /// number with no column. With columns for 1, 2 and 4, only two keys are produced. The
        /// trailing dot keeps "Specification1." from matching "Specification10." columns.
        /// </summary>
        protected virtual Dictionary<string, string> GetSpecificationProperties(string entityName, Dictionary<string, string> spreadsheetProperties)
        {
            var properties = new Dictionary<string, string>();
            var specificationNumber = 1;
            while (true)
            {
                var specificationPrefix = $"Specification{specificationNumber}.";
                var specificationProperties = spreadsheetProperties.Where(o => o.Key.StartsWith(specificationPrefix, StringComparison.OrdinalIgnoreCase));
                if (!specificationProperties.Any())
                {
                    break;
                }

                // A missing field yields the default pair, whose null Value concatenates as an
                // empty string, so the tuple always has three fields.
                var specificationName = specificationProperties.FirstOrDefault(o => o.Key.EqualsIgnoreCase(specificationPrefix + "Name")).Value;
                var specificationValue = specificationProperties.FirstOrDefault(o => o.Key.EqualsIgnoreCase(specificationPrefix + "Value")).Value;
                var specificationContentKey = specificationProperties.FirstOrDefault(o => o.Key.EqualsIgnoreCase(specificationPrefix + "CurrentDefaultContent")).Value;
                // The NUL separator is what ProcessEntitySpecificProperties splits on, which lets
                // names and values hold colons or commas.
                var specificationData = specificationName + "\0" + specificationValue + "\0" + specificationContentKey;

                properties.Add($"Collection.Specification.{specificationNumber}", specificationData);
                specificationNumber++;
            }

            return properties;
        }

        /// <summary>
        /// Works like GetSpecificationProperties, but reads the five image columns "Small Image",
        /// "Medium Image", "Large Image", "Name" and "Alt Text" for each ProductImageN. prefix,
        /// counting from 1 until a number has no columns.
        /// </summary>
        protected virtual Dictionary<string, string> GetImageProperties(Dictionary<string, string> spreadsheetProperties)
        {
            var images = new Dictionary<string, string>();

            var imageNumber = 1;
            while (true)
            {
                var imagePrefix = "ProductImage" + imageNumber + ".";
                var imageProperties = spreadsheetProperties.Where(o => o.Key.StartsWith(imagePrefix, StringComparison.OrdinalIgnoreCase));
                if (!imageProperties.Any())
                {
                    break;
                }

                var smallImagePath = imageProperties.FirstOrDefault(o => o.Key.EqualsIgnoreCase(imagePrefix + "Small Image")).Value;
                var mediumImagePath = imageProperties.FirstOrDefault(o => o.Key.EqualsIgnoreCase(imagePrefix + "Medium Image")).Value;
                var largeImagePath = imageProperties.FirstOrDefault(o => o.Key.EqualsIgnoreCase(imagePrefix + "Large Image")).Value;
                var name = imageProperties.FirstOrDefault(o => o.Key.EqualsIgnoreCase(imagePrefix + "Name")).Value;
                var altText = imageProperties.FirstOrDefault(o => o.Key.EqualsIgnoreCase(imagePrefix + "Alt Text")).Value;

                // A missing column contributes an empty string, so every value has exactly five
                // NUL-separated fields.
                var imageData = smallImagePath + "\0" + mediumImagePath + "\0" + largeImagePath + "\0" + name + "\0" + altText;

                images.Add($"Collection.ProductImage.{imageNumber}", imageData);
                imageNumber++;
            }

            return images;
        }

        /// <summary>
        /// Each column holds comma-separated ERP numbers. For example, "A1, B2" in
        /// RelatedProduct.CrossSell becomes Collection.CrossSellId.0 and Collection.CrossSellId.1
        /// holding those products' Ids. An unknown number aborts through GetProduct.
        /// </summary>
        protected virtual Dictionary<string, string> GetRelatedProductProperties(string entityName, Dictionary<string, string> spreadsheetProperties)
        {
            var properties = new Dictionary<string, string>();
            var count = 0;

            var crossSellProperty = spreadsheetProperties.FirstOrDefault(o => o.Key.EqualsIgnoreCase("RelatedProduct.CrossSell"));
            // A missing column gives the default pair with a null Value, and the null-conditional
            // Trim keeps that null instead of throwing.
            var crossSellProductERPNumbers = crossSellProperty.Value?.Trim();
            if (!crossSellProductERPNumbers.IsBlank())
            {
                foreach (var erpNumber in crossSellProductERPNumbers.Split(',').Select(o => o.Trim()))
                {
                    var product = this.GetProduct(erpNumber);

                    properties.Add($"Collection.CrossSellId.{count}", product.Id.ToString());
                    count++;
                }
            }

            // The counter restarts because accessory keys use their own prefix and cannot collide
            // with cross-sell keys.
            count = 0;
            var accessoryProperty = spreadsheetProperties.FirstOrDefault(o => o.Key.EqualsIgnoreCase("RelatedProduct.Accessory"));
            var accessoryProductERPNumbers = accessoryProperty.Value?.Trim();
            if (!accessoryProductERPNumbers.IsBlank())
            {
                foreach (var erpNumber in accessoryProductERPNumbers.Split(',').Select(o => o.Trim()))
                {
                    var product = this.GetProduct(erpNumber);

                    properties.Add($"Collection.AccessoryId.{count}", product.Id.ToString());
                    count++;
                }
            }

            return properties;
        }

        /// <summary>
        /// Resolves a product by its natural key, the ERP number in the callers here, and throws a
        /// DataException that names the number instead of returning null.
        /// </summary>
        protected virtual Product GetProduct(string productErpNumber)
        {
            var product = this.UnitOfWork.GetRepository<Product>().GetByNaturalKey(productErpNumber);
            if (product == null)
            {
                throw new DataException($"{productErpNumber} is not a valid product.");
            }

            return product;
        }

        /// <summary>
        /// Matches any column containing "Attribute." anywhere in its name, skipping blank values.
        /// The type name is the second dot segment, so "Attribute.Color" gives "Color". One counter
        /// spans all attribute columns so the generated keys stay unique.
        /// </summary>
        protected virtual Dictionary<string, string> GetAttributeProperties(string entityName, Dictionary<string, string> spreadsheetProperties)
        {
            var properties = new Dictionary<string, string>();
            var count = 0;

            foreach (var attributeProperty in spreadsheetProperties.Where(o => o.Key.ContainsCaseInsensitive("Attribute.") && !o.Value.IsBlank()))
            {
                // A name with more than one dot uses only the segment directly after the first
                // dot.
                var attributeTypeName = attributeProperty.Key.Split('.')[1];
                var attributeType = this.GetAttributeType(attributeTypeName);

                // One cell can hold several values. For example, red,"a,b",blue yields red, a,b
                // and blue, and each one is resolved to an AttributeValue of the same type.
                var attributeValues = this.ParseAttributeValues(attributeProperty.Value);
                foreach (var attributeValue in attributeValues)
                {
                    var attribute = this.GetAttributeValue(attributeType, attributeValue.Trim());

                    properties.Add($"Collection.AttributeId.{count}", attribute.Id.ToString());
                    count++;
                }
            }

            return properties;
        }

        /// <summary>
        /// Splits a cell on commas, treating a value that starts with a quote, either at the start
        /// of the string or right after a comma, as quoted until a closing quote. Blank input
        /// returns a single empty string rather than an empty list.
        /// </summary>
        protected virtual IEnumerable<string> ParseAttributeValues(string currentAttributeValue)
        {
            if (currentAttributeValue.IsBlank())
            {
                return new[] { string.Empty };
            }

            // startOfValueIndex marks where the current value begins, and withinEscapedQuotes
            // tells whether a closing quote is expected before the next split.
            int i = 0, startOfValueIndex = 0;
            var withinEscapedQuotes = false;
            var splitAttributeValues = new List<string>();
            while (i < currentAttributeValue.Length)
            {
                if (withinEscapedQuotes)
                {
                    // At the final character in quoted mode, that character is taken as the
                    // closing quote and dropped. For example, "a,b" yields a,b.
                    if (i == currentAttributeValue.Length - 1)
                    {
                        splitAttributeValues.Add(currentAttributeValue.Substring(startOfValueIndex, i - startOfValueIndex));
                        i++;
                        startOfValueIndex = i;
                        withinEscapedQuotes = false;
                    }
                    else if (i < currentAttributeValue.Length - 3 && currentAttributeValue.Substring(i, 3).Equals("\",\""))
                    {
                        splitAttributeValues.Add(currentAttributeValue.Substring(startOfValueIndex, i - startOfValueIndex));
                        i += 3;
                        startOfValueIndex = i;
                    }
                    else if (i < currentAttributeValue.Length - 2 && currentAttributeValue.Substring(i, 2).Equals("\","))
                    {
                        splitAttributeValues.Add(currentAttributeValue.Substring(startOfValueIndex, i - startOfValueIndex));
                        i += 2;
                        startOfValueIndex = i;
                        withinEscapedQuotes = false;
                    }
                    else
                    {
                        i++;
                    }
                }
                else
                {
                    // A leading quote opens quoted mode and is excluded from the value.
                    if (i == 0 && currentAttributeValue.Substring(0, 1).Equals("\""))
                    {
                        i++;
                        startOfValueIndex = i;
                        withinEscapedQuotes = true;
                    }
                    else if (i == currentAttributeValue.Length - 1)
                    {
                        splitAttributeValues.Add(currentAttributeValue.Substring(startOfValueIndex, i - startOfValueIndex + 1));
                        i++;
                    }
                    else if (currentAttributeValue.Substring(i, 2).Equals(",\""))
                    {
                        // Skipping when the value is empty drops empty pieces, so a,,b yields only
                        // a and b.
                        if (i != startOfValueIndex)
                        {
                            splitAttributeValues.Add(currentAttributeValue.Substring(startOfValueIndex, i - startOfValueIndex));
                        }

                        i += 2;
                        startOfValueIndex = i;
                        withinEscapedQuotes = true;
                    }
                    else if (currentAttributeValue.Substring(i, 1).Equals(","))
                    {
                        if (i != startOfValueIndex)
                        {
                            splitAttributeValues.Add(currentAttributeValue.Substring(startOfValueIndex, i - startOfValueIndex));
                        }

                        i += 1;
                        startOfValueIndex = i;
                    }
                    else if (currentAttributeValue.Substring(i, 2).Equals(",\""))
                    {
                        if (i != startOfValueIndex)
                        {
                            splitAttributeValues.Add(currentAttributeValue.Substring(startOfValueIndex, i - startOfValueIndex));
                        }

                        i += 2;
                        startOfValueIndex = i;
                        withinEscapedQuotes = true;
                    }
                    else
                    {
                        i++;
                    }
                }
            }

            return splitAttributeValues.ToArray();
        }

        /// <summary>
        /// Finds an attribute type by natural key, or inserts a new one with a fresh Guid and the
        /// given name as both Name and Label.
        /// </summary>
        protected virtual AttributeType GetAttributeType(string attributeTypeName)
        {
            var attributeType = this.UnitOfWork.GetRepository<AttributeType>().GetByNaturalKey(attributeTypeName);
            if (attributeType == null)
            {
                attributeType = new AttributeType
                {
                    Id = Guid.NewGuid(),
                    Name = attributeTypeName,
                    Label = attributeTypeName,
                };

                this.UnitOfWork.GetRepository<AttributeType>().Insert(attributeType);
            }

            return attributeType;
        }

        /// <summary>
        /// Matches on the type's Id and the exact value text; when nothing matches, a new value
        /// with a fresh Guid is inserted under that type.
        /// </summary>
        protected virtual AttributeValue GetAttributeValue(AttributeType attributeType, string attributeValueName)
        {
            var attributeValue = this.UnitOfWork.GetRepository<AttributeValue>().GetTable().FirstOrDefault(o => o.AttributeTypeId == attributeType.Id && o.Value == attributeValueName);
            if (attributeValue == null)
            {
                attributeValue = new AttributeValue
                {
                    Id = Guid.NewGuid(),
                    AttributeTypeId = attributeType.Id,
                    Value = attributeValueName,
                };

                this.UnitOfWork.GetRepository<AttributeValue>().Insert(attributeValue);
            }

            return attributeValue;
        }

        /// <summary>
        /// Reads either a style class column, giving a StyleClassId key, or a style parent column,
        /// giving a StyleParentId key plus one Collection.StyleTraitValueId key per non-blank
        /// VariantTrait column. Filling both columns throws. Variant traits are only read in the
        /// parent branch.
        /// </summary>
        protected virtual Dictionary<string, string> GetStyleClassProperties(string entityName, Dictionary<string, string> spreadsheetProperties)
        {
            var nameParts = entityName.Split('.').Select(o => o.Trim()).ToList();
            var propertyTypeName = nameParts.Count > 1 ? EntityDefinitionHelper.GetPropertyTypeName(nameParts[0], nameParts[1]) : nameParts[0];

            var productRepository = this.UnitOfWork.GetRepository<Product>();
            var styleTraitRepository = this.UnitOfWork.GetRepository<StyleTrait>();
            var styleTraitValueRepository = this.UnitOfWork.GetRepository<StyleTraitValue>();
            var styleClassRepository = UnitOfWork.GetRepository<StyleClass>();

            var styleClassLabel = this.EntityDefinitionHelper.GetPropertyLabel(propertyTypeName, "styleClass");
            var styleParentLabel = this.EntityDefinitionHelper.GetPropertyLabel(propertyTypeName, "styleParent");

            // The style class column is found by a case-insensitive Contains on its label, while
            // the parent column must equal its label.
            var styleClass = spreadsheetProperties.FirstOrDefault(o => o.Key.ContainsCaseInsensitive(styleClassLabel));
            var styleParent = spreadsheetProperties.FirstOrDefault(o => o.Key.EqualsIgnoreCase(styleParentLabel));
            var variantTraitProperties = spreadsheetProperties.Where(o => o.Key.StartsWith("VariantTrait.", StringComparison.OrdinalIgnoreCase) && !o.Value.IsBlank());

            // Both columns are only in conflict when both are present and non-blank; a blank one
            // is treated as absent.
            if (styleClass.Key != null && !styleClass.Value.IsBlank() && styleParent.Key != null && !styleParent.Value.IsBlank())
            {
                throw new DataException($"A {styleClassLabel} and {styleParentLabel} both can't be specified for a product.");
            }

            var properties = new Dictionary<string, string>();

            // An unknown style class name is created on the fly with the name as its description,
            // so this branch never fails on lookup.
            if (styleClass.Key != null && !styleClass.Value.IsBlank())
            {
                var styleClassName = styleClass.Value;
                var styleClassObject = styleClassRepository.GetByNaturalKey(styleClassName);
                if (styleClassObject == null)
                {
                    styleClassObject = new StyleClass
                    {
                        Id = Guid.NewGuid(),
                        Name = styleClassName,
                        Description = styleClassName
                    };
                    this.UnitOfWork.GetRepository<StyleClass>().Insert(styleClassObject);
                }

                properties.Add("StyleClassId", styleClassObject.Id.ToString());
            }
            else if (styleParent.Key != null && !styleParent.Value.IsBlank())
            {
                var styleParentErp = styleParent.Value;
                // Unlike a style class, an unknown parent is not created; the ERP number must
                // already exist.
                var styleParentProduct = productRepository.GetByNaturalKey(styleParentErp);
                if (styleParentProduct == null)
                {
                    throw new DataException($"{styleParentLabel} {styleParentErp} was not found.");
                }

                properties.Add("StyleParentId", styleParentProduct.Id.ToString());

                var counter = 0;
                foreach (var traitProperty in variantTraitProperties)
                {
                    // The trait name is the segment after "VariantTrait.", so "VariantTrait.Size"
                    // with value "L" resolves the trait Size and its value L.
                    var traitName = traitProperty.Key.Split('.')[1];
                    // Traits are looked up within the parent's style class. Creating a new trait
                    // reads StyleClassId.Value, so the parent must have a style class for that
                    // path.
                    var styleTrait = styleTraitRepository.GetByNaturalKey(styleParentProduct.StyleClassId, traitName);
                    if (styleTrait == null)
                    {
                        styleTrait = new StyleTrait
                        {
                            Id = Guid.NewGuid(),
                            StyleClassId = styleParentProduct.StyleClassId.Value,
                            Name = traitName,
                            Description = traitName,
                        };

                        this.UnitOfWork.GetRepository<StyleTrait>().Insert(styleTrait);
                    }

                    // Trait values are matched by the trait's Id and the exact cell text, and
                    // created when missing with the text as both Value and Description.
                    var styleTraitValue = styleTraitValueRepository.GetByNaturalKey(styleTrait.Id, traitProperty.Value);
                    if (styleTraitValue == null)
                    {
                        styleTraitValue = new StyleTraitValue
                        {
                            Id = Guid.NewGuid(),
                            StyleTraitId = styleTrait.Id,
                            Value = traitProperty.Value,
                            Description = traitProperty.Value,
                        };
                        this.UnitOfWork.GetRepository<StyleTraitValue>().Insert(styleTraitValue);
                    }

                    properties.Add($"Collection.StyleTraitValueId.{counter}", styleTraitValue.Id.ToString());
                    counter++;
                }
            }

            return properties;
        }

        /// <summary>
        /// Records that are not products pass without checks. A product with both stocking flags
        /// set gets a validation message stored under the IsStocked property name.
        /// </summary>
        protected override void ProcessValidateRecord(Dictionary<string, string> validationResults, IBusinessObject storedEntity, bool isAdded)
        {
            var product = storedEntity as Product;
            if (product == null)
            {
                return;
            }

            if (product.IsStocked && product.IsStockedAtWarehouseLevel)
            {
                validationResults.Add(nameof(product.IsStocked), "You cannot enable both 'Stocked At Product Level' and 'Stocked At Warehouse Level' at the same time");
            }
        }

        /// <summary>
        /// Badges are not added directly to the product. They are linked through a BadgeProduct
        /// row, which is reused when one exists for this product and badge and inserted otherwise.
        /// ManuallyAssigned is set to true in both cases. Every other child type goes to the base
        /// implementation.
        /// </summary>
        protected override void AddChildObject(Type parentType, string propertyName, object destination, object childObject)
        {
            if (childObject is Badge badge)
            {
                var product = destination as Product;
                var badgeProductRepository = this.UnitOfWork.GetRepository<BadgeProduct>();

                var badgeProduct = badgeProductRepository.GetTable().FirstOrDefault(o => o.ProductId == product.Id && o.BadgeId == badge.Id);
                if (badgeProduct == null)
                {
                    badgeProduct = new BadgeProduct
                    {
                        BadgeId = badge.Id,
                        ProductId = product.Id
                    };
                    badgeProductRepository.Insert(badgeProduct);
                }

                badgeProduct.ManuallyAssigned = true;
                return;
            }

            base.AddChildObject(parentType, propertyName, destination, childObject);
        }
    }
}
