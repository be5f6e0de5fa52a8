/*
 * Runs the catalog's repositories, pipelines, path builder and product utilities against the test
 * database, mostly through instances made by the application's container via TestDatabase.Locator.
 * Each test inserts its own rows through one unit of work, saving after every row, and then reads
 * through a new unit of work, as a request would. Names, ERP numbers and URL segments carry the
 * per-run Key, so rows left by earlier runs or by other tests don't match. A few tests instead use
 * Moq for the search provider, path builder or catalog pipeline and run a single handler or pipe
 * directly.
 */
namespace Jalnotec.Tests.Catalog
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Catalog.Services.Handlers.GetAutocompleteHandler;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Pipelines;
    using Jalnotec.Catalog.Services.Pipelines.Parameters;
    using Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDtos;
    using Jalnotec.Catalog.Services.Pipelines.Results;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Catalog;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Plugins.Search.Dtos;
    using Jalnotec.Catalog.SystemSettings;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Data.Repositories.Parameters;
    using Jalnotec.Tests.Data;
    using Moq;
    using Xunit;

    /// <summary>
    /// The catalog's reads that stand on SQL Server's procedures and text, through the program's own
    /// container on the test database (PostgreSQL): a product's data with its expands, brands by id, a
    /// category's path, and whether a product's price shows.
    /// </summary>
    public class CatalogDatabaseTests
    {
        /// <summary>
        /// Eight hex characters of a new GUID, fixed for the run and appended to names, ERP numbers
        /// and URL segments so they don't collide with rows already stored; the language codes take
        /// two of its characters.
        /// </summary>
        private static readonly string Key = Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// Saves straight after each insert, so a row is stored before later rows refer to it by
        /// Id; it returns the same entity so the caller can use that Id.
        /// </summary>
        private static T Insert<T>(IUnitOfWork unitOfWork, T entity) where T : class, IBusinessObject
        {
            unitOfWork.DataProvider.Insert(entity);
            unitOfWork.Save();
            return entity;
        }

        [Fact]
        public void ProductData_BringsTheProductWithItsExpands_AndAVariantItsTraitValues()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            // A style class with one trait and one value, Red; the drill is the style parent, and
            // the red drill is its variant tied to Red.
            var style = Insert(unitOfWork, new StyleClass { Name = "Color " + Key, Description = "Color" });
            var trait = Insert(unitOfWork, new StyleTrait { StyleClassId = style.Id, Name = "Color" });
            var red = Insert(unitOfWork, new StyleTraitValue { StyleTraitId = trait.Id, Value = "Red" });
            var drill = Insert(unitOfWork, new Product { Name = "DRILL-" + Key, ErpNumber = "DRILL-" + Key, UnitOfMeasure = "EA", StyleClassId = style.Id, ActivateOn = DateTimeOffset.Now.AddDays(-1) });
            var redDrill = Insert(unitOfWork, new Product { Name = "DRILL-R-" + Key, StyleParentId = drill.Id, ActivateOn = DateTimeOffset.Now.AddDays(-1) });
            Insert(unitOfWork, new StyleTraitValueProduct { StyleTraitValueId = red.Id, ProductId = redDrill.Id });
            Insert(unitOfWork, new ProductImage { ProductId = drill.Id, Name = "front", ImageType = "Static", LargeImagePath = "/drill.jpg" });
            Insert(unitOfWork, new Specification { ProductId = drill.Id, Name = "Overview", Value = "Two speeds" });
            // Inactive, so the assertion on specifications below expects only "Two speeds".
            Insert(unitOfWork, new Specification { ProductId = drill.Id, Name = "Retired", IsActive = false });
            Insert(unitOfWork, new ProductUnitOfMeasure { ProductId = drill.Id, UnitOfMeasure = "BX", QtyPerBaseUnitOfMeasure = 4 });
            Insert(unitOfWork, new Document { ParentId = drill.Id, ParentTable = "Product", Name = "Manual", FilePath = "/manual.pdf" });
            var voltage = Insert(unitOfWork, new AttributeType { Name = "Voltage " + Key, Label = "Voltage" });
            var volts = Insert(unitOfWork, new AttributeValue { AttributeTypeId = voltage.Id, Value = "18V" });
            Insert(unitOfWork, new ProductAttributeValue { ProductId = drill.Id, AttributeValueId = volts.Id });

            // A new unit of work, so the reads go through a fresh context.
            var repository = TestDatabase.UnitOfWork().GetTypedRepository<IProductRepository>();
            // These expands ask for the images, documents, specifications, attributes and variant
            // traits that the assertions read.
            var expands = new List<string> { "images", "documents", "specifications", "attributes", "varianttraits" };
            var data = repository.GetProductData(new GetProductDataParameter(Guid.NewGuid(), Guid.NewGuid(), null, null, null, false, expands, null) { ProductIds = new[] { drill.Id } });
            // The variant's own read, asking for its trait values and its parent, with no expands.
            var child = repository.GetProductData(new GetProductDataParameter(Guid.NewGuid(), Guid.NewGuid(), null, null, null, false, null, null) { ProductIds = new[] { redDrill.Id }, GetChildTraitValues = true, GetParentProducts = true });

            Assert.Equal("DRILL-" + Key, data.Products[drill.Id].Name);
            Assert.Equal("/drill.jpg", data.ProductImages[drill.Id].Single().LargeImagePath);
            Assert.Equal(new[] { "Two speeds" }, data.Specifications[drill.Id].Select(o => o.Value));
            Assert.Equal(4, data.ProductUnitOfMeasures[drill.Id].Single().QtyPerBaseUnitOfMeasure);
            Assert.Equal("/manual.pdf", data.Documents[drill.Id].Single().FilePath);
            Assert.Equal(new object[] { "Voltage", "18V" }, data.Attributes[drill.Id].Select(o => new object[] { o.Label, o.Value }).Single());
            // VariantTraits is keyed by style class id and TraitValues by trait id, so Red is
            // reached through the style's single trait.
            Assert.Equal("Red", data.TraitValues[data.VariantTraits[style.Id].Single().Id].Single().Value);
            Assert.Equal("Red", child.ChildTraitValues[redDrill.Id].Single().Value);
            // ParentProducts is keyed by the parent's id, here the drill's.
            Assert.Equal(drill.Id, child.ParentProducts.Keys.Single());
        }

        /// <summary>Compare (api/v1/products?productIds=..&amp;expand=attributes&amp;includeAttributes=comparable): each product with its comparable attributes.</summary>
        [Fact]
        public void ComparedProducts_EachBringTheirComparableAttributes_AndNoOthers()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            var voltage = Insert(unitOfWork, new AttributeType { Name = "Volts " + Key, Label = "Voltage" });
            // Colour is marked not comparable; voltage keeps the default and is expected to count
            // as comparable.
            var colour = Insert(unitOfWork, new AttributeType { Name = "Colour " + Key, Label = "Colour", IsComparable = false });
            // Two products, at 18V and 12V, each with its own voltage value and its own Red colour
            // value; the ids are kept in insert order for the assertion.
            var products = new[] { "18V", "12V" }.Select(volts =>
            {
                var product = Insert(unitOfWork, new Product { Name = "CMP-" + volts + Key, ErpNumber = "CMP-" + volts + Key, ActivateOn = DateTimeOffset.Now.AddDays(-1) });
                Insert(unitOfWork, new ProductAttributeValue { ProductId = product.Id, AttributeValueId = Insert(unitOfWork, new AttributeValue { AttributeTypeId = voltage.Id, Value = volts }).Id });
                Insert(unitOfWork, new ProductAttributeValue { ProductId = product.Id, AttributeValueId = Insert(unitOfWork, new AttributeValue { AttributeTypeId = colour.Id, Value = "Red" }).Id });
                return product.Id;
            }).ToList();

            // The last argument narrows the attributes to the comparable ones.
            var data = TestDatabase.UnitOfWork().GetTypedRepository<IProductRepository>().GetProductData(new GetProductDataParameter(Guid.NewGuid(), Guid.NewGuid(), null, null, null, false, new List<string> { "attributes" }, new List<string> { "comparable" }) { ProductIds = products });

            // Each product is left with exactly one attribute, its voltage; colour is filtered
            // out.
            Assert.Equal(new[] { "Voltage 18V", "Voltage 12V" }, products.Select(o => data.Attributes[o].Select(a => a.Label + " " + a.Value).Single()));
        }

        [Fact]
        public void StockOnHand_IsTheWarehousesAndItsAlternatesLessWhatIsOnOrder_ForProductsThatTrackInventory()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            var alternate = Insert(unitOfWork, new Warehouse { Name = "ALT-" + Key, Description = "Alternate" });
            var main = new Warehouse { Name = "MAIN-" + Key, Description = "Main" };
            // Here the alternate is linked through the warehouse's AlternateWarehouses collection
            // and saved along with it.
            main.AlternateWarehouses.Add(alternate);
            Insert(unitOfWork, main);
            var other = Insert(unitOfWork, new Warehouse { Name = "OTHER-" + Key, Description = "Other" });
            var drill = Insert(unitOfWork, new Product { Name = "STOCK-" + Key, ErpNumber = "STOCK-" + Key, TrackInventory = true });
            var service = Insert(unitOfWork, new Product { Name = "SERVICE-" + Key, ErpNumber = "SERVICE-" + Key });
            // The drill's stock: 12 available at main with 2 on order, 5 at the alternate, and 100
            // in a warehouse that is neither.
            Insert(unitOfWork, new ProductWarehouse { ProductId = drill.Id, WarehouseId = main.Id, ErpQtyAvailable = 12, QtyOnOrder = 2 });
            Insert(unitOfWork, new ProductWarehouse { ProductId = drill.Id, WarehouseId = alternate.Id, ErpQtyAvailable = 5 });
            Insert(unitOfWork, new ProductWarehouse { ProductId = drill.Id, WarehouseId = other.Id, ErpQtyAvailable = 100 });
            // The service product does not track inventory, so it has no entry in either answer.
            Insert(unitOfWork, new ProductWarehouse { ProductId = service.Id, WarehouseId = main.Id, ErpQtyAvailable = 7 });

            var repository = TestDatabase.UnitOfWork().GetTypedRepository<IProductWarehouseRepository>();
            var products = new[] { drill.Id, service.Id };

            // Without alternates: 12 − 2 = 10 at main, and the other warehouse's 100 never counts.
            Assert.Equal(new Dictionary<Guid, decimal> { [drill.Id] = 10 }, repository.GetQtyOnHand(main.Id, products, false));
            // With alternates: 12 + 5 from the alternate, less the 2 on order, = 15.
            Assert.Equal(new Dictionary<Guid, decimal> { [drill.Id] = 15 }, repository.GetQtyOnHand(main.Id, products, true));
        }

        /// <summary>An alternate stored as the admin's warehouse alternates store it: the warehouse and its alternate.</summary>
        [Fact]
        public void StockOnHand_WithAlternates_TakesTheAlternatesOfTheWarehouse_NotTheWarehousesItIsAnAlternateOf()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            var main = Insert(unitOfWork, new Warehouse { Name = "MAIN2-" + Key, Description = "Main" });
            var alternate = Insert(unitOfWork, new Warehouse { Name = "ALT2-" + Key, Description = "Alternate" });
            // The link is a WarehouseAlternate row that names main as the warehouse and the second
            // one as its alternate.
            Insert(unitOfWork, new WarehouseAlternate { WarehouseId = main.Id, AlternateWarehouseId = alternate.Id });
            var drill = Insert(unitOfWork, new Product { Name = "STOCK2-" + Key, ErpNumber = "STOCK2-" + Key, TrackInventory = true });
            Insert(unitOfWork, new ProductWarehouse { ProductId = drill.Id, WarehouseId = main.Id, ErpQtyAvailable = 12 });
            Insert(unitOfWork, new ProductWarehouse { ProductId = drill.Id, WarehouseId = alternate.Id, ErpQtyAvailable = 5 });

            var repository = TestDatabase.UnitOfWork().GetTypedRepository<IProductWarehouseRepository>();

            // Main with its alternate: 12 + 5 = 17.
            Assert.Equal(new Dictionary<Guid, decimal> { [drill.Id] = 17 }, repository.GetQtyOnHand(main.Id, new[] { drill.Id }, true));
            // The alternate has no alternates of its own, and main is not one of them, so only its
            // own 5 counts.
            Assert.Equal(new Dictionary<Guid, decimal> { [drill.Id] = 5 }, repository.GetQtyOnHand(alternate.Id, new[] { drill.Id }, true));
        }

        /// <summary>A warehouse by its id (api/v1/warehouses/{id}) through the service that the container makes for the controller.</summary>
        [Fact]
        public void AWarehouse_IsAnsweredByTheWarehouseService_WithItsAlternates()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            var main = Insert(unitOfWork, new Warehouse { Name = "MAIN3-" + Key, Description = "Main" });
            var alternate = Insert(unitOfWork, new Warehouse { Name = "ALT3-" + Key, Description = "Alternate" });
            Insert(unitOfWork, new WarehouseAlternate { WarehouseId = main.Id, AlternateWarehouseId = alternate.Id });
            TestDatabase.UnitOfWork(); // a new context, as a request starts with

            // The service comes from the container, as it would for the controller, and is asked
            // for the alternates too.
            var result = TestDatabase.Locator.GetInstance<Jalnotec.Catalog.Services.IWarehouseService>().GetWarehouse(new GetWarehouseParameter { WarehouseId = main.Id, GetAlternateWarehouses = true });

            Assert.Equal("MAIN3-" + Key, result.WarehouseDto.Name);
            Assert.Equal(new[] { "ALT3-" + Key }, result.WarehouseDto.AlternateWarehouses.Select(o => o.Name));
        }

        [Fact]
        public void AKitLoadedWithoutItsSections_AsTheCatalogListsLoadIt_IsConfiguredFromTheDatabasesSections()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            // A configured kit with one Battery section: 2Ah is selected by default, and 5Ah is
            // priced at 30 and sorted after it.
            var kit = Insert(unitOfWork, new Product { Name = "KIT-" + Key, ErpNumber = "KIT-" + Key, IsConfigured = true });
            var battery = Insert(unitOfWork, new ProductKitSection { ProductId = kit.Id, SectionName = "Battery", Label = "Battery" });
            var small = Insert(unitOfWork, new ProductKitSectionOption { ProductKitSectionId = battery.Id, Name = "2Ah", Description = "2Ah", Selected = true });
            var large = Insert(unitOfWork, new ProductKitSectionOption { ProductKitSectionId = battery.Id, Name = "5Ah", Description = "5Ah", Price = 30, SortOrder = 1 });

            // The product passed carries only Id and IsConfigured, so the sections and options
            // have to be read from the database; choosing 5Ah is expected to unselect 2Ah.
            var options = TestDatabase.Locator.GetInstance<IProductUtilities>().UpdateConfigDataSet(new Product { Id = kit.Id, IsConfigured = true }, new[] { large.Id })
                .Tables["SectionOption"].Rows.Cast<System.Data.DataRow>();

            // The rows come back in sort order, each with its option id and whether it is now
            // selected.
            Assert.Equal(new[] { small.Id + " False", large.Id + " True" }, options.Select(o => o["SectionOptionId"] + " " + o["Selected"]));
        }

        [Fact]
        public void BrandsById_AreTheBrandsOfTheList()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            var acme = Insert(unitOfWork, new Brand { Name = "Acme " + Key, UrlSegment = "acme-" + Key });
            Insert(unitOfWork, new Brand { Name = "Other " + Key, UrlSegment = "other-" + Key });

            // The second id matches no brand and Other is not asked for, so only Acme comes back.
            var brands = TestDatabase.UnitOfWork().GetTypedRepository<IBrandRepository>().GetByIds(new[] { acme.Id, Guid.NewGuid() }).ToList();

            Assert.Equal(new[] { "Acme " + Key }, brands.Select(o => o.Name));
            // Only the date part of CreatedOn is compared.
            Assert.Equal(acme.CreatedOn.Date, brands.Single().CreatedOn.Date);
        }

        /// <summary>Brand autocomplete (api/v1/autocomplete?query=): the search provider's brand hits, as many as the setting allows, become links to the brand's page or its product line's catalog.</summary>
        [Fact]
        public void BrandAutocomplete_LinksEachBrandHitToItsPage_OrToItsProductLinesCatalog()
        {
            var provider = new Mock<IProductSearchProvider>();
            // The provider answers only for the query "acm" with 10 and true; any other call gets
            // Moq's default null, and then the two brands asserted below would not appear.
            provider.Setup(o => o.GetBrandSearchResults("acm", 10, true)).Returns(new BrandSearchResult { Brands = new[] { new BrandSearchResultDto { Name = "Acme", UrlSegment = "acme" }, new BrandSearchResultDto { Name = "Acme", UrlSegment = "acme", ProductLineName = "Pro", ProductLineUrlSegment = "pro" } } });
            // Brand and product-line suggestions are enabled, with a brand limit of 30.
            var settings = Mock.Of<AutocompleteSettings>(o => o.BrandEnabled && o.BrandLimit == 30 && o.ProductLinesEnabled);
            var pathBuilder = new Mock<ICatalogPathBuilder>();
            pathBuilder.Setup(o => o.MakeBrandDetailUrlPath(It.IsAny<string>(), null, null)).Returns<string, Language, string>((brand, language, microsite) => "/Brands/" + brand);
            pathBuilder.Setup(o => o.MakeBrandCatalogUrlPath(It.IsAny<string>(), It.IsAny<string>(), null, null, null, null)).Returns<string, string, ICategory, Product, Language, string>((brand, line, category, product, language, microsite) => "/Brands/" + brand + "/" + line);
            // The brand handler runs first and passes its result through NextHandler to the
            // processing handler, which builds the URLs.
            var search = new GetAutocompleteBrandResults(provider.Object, settings) { NextHandler = new ProcessAutocompleteBrandsResults(pathBuilder.Object) };

            var result = search.Execute(null, new GetAutocompleteParameter { Query = "acm" }, new GetAutocompleteResult());

            // A hit without a product line links to the brand's page, and one with a line links to
            // the brand catalog path for that line; Trim drops the trailing space when
            // ProductLineName is empty.
            Assert.Equal(new[] { "Acme /Brands/acme", "Acme Pro /Brands/acme/pro" }, result.Brands.Select(o => (o.Title + " " + o.ProductLineName).Trim() + " " + o.Url));
        }

        [Fact]
        public void CategoryPath_JoinsTheUrlSegmentsFromTheRoot_TakingATranslationWhereThereIsOne()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            var website = Insert(unitOfWork, new Website { Name = "Catalog " + Key, DomainName = Key + ".example", Theme = new Theme { Name = "Catalog " + Key } });
            // Two of Key's characters keep the language code unique to this run.
            var language = Insert(unitOfWork, new Language { LanguageCode = "fr-" + Key.Substring(0, 2), Description = "French" });
            var tools = Insert(unitOfWork, new Category { WebsiteId = website.Id, Name = "Tools", UrlSegment = "tools" });
            var drills = Insert(unitOfWork, new Category { WebsiteId = website.Id, ParentId = tools.Id, Name = "Drills", UrlSegment = "drills" });
            // Only Tools has a French URL segment; Drills has none.
            Insert(unitOfWork, new TranslationProperty { ParentId = tools.Id, ParentTable = "Category", Name = "UrlSegment", LanguageId = language.Id, TranslatedValue = "outils" });

            var pathBuilder = TestDatabase.Locator.GetInstance<ICatalogPathBuilder>();

            // A language with a new id has no translations, so both segments are the stored ones.
            Assert.Equal("tools/drills", pathBuilder.GetUrlSegmentSequence(drills, new Language { Id = Guid.NewGuid() }));
            // With French, Tools becomes "outils" and Drills keeps its own segment.
            Assert.Equal("outils/drills", pathBuilder.GetUrlSegmentSequence(drills, language));
        }

        [Fact]
        public void AProductLinesTranslatedUrlSegment_IsFoundInItsOwnBrand_AndNotInAnother()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            var language = Insert(unitOfWork, new Language { LanguageCode = "de-" + Key.Substring(2, 2), Description = "German" });
            var acme = Insert(unitOfWork, new Brand { Name = "Acme " + Key, UrlSegment = "acme-" + Key });
            var other = Insert(unitOfWork, new Brand { Name = "Other " + Key, UrlSegment = "other-" + Key });
            // The line belongs to Other, and only its translated segment uses "profi-".
            var line = Insert(unitOfWork, new ProductLine { BrandId = other.Id, Name = "Pro", UrlSegment = "pro-" + Key });
            Insert(unitOfWork, new TranslationProperty { ParentId = line.Id, ParentTable = "ProductLine", Name = "UrlSegment", LanguageId = language.Id, TranslatedValue = "profi-" + Key });

            var repository = TestDatabase.UnitOfWork().GetTypedRepository<IProductLineRepository>();

            // Looking up the translated segment under the line's own brand finds the line.
            Assert.Equal(line.Id, repository.GetByUrlSegment("profi-" + Key, other.Id).Id);
            // Under Acme the same segment gives null.
            Assert.Null(repository.GetByUrlSegment("profi-" + Key, acme.Id));
        }

        [Fact]
        public void APrice_ShowsWhenPricesMayBeSeen_ButNotForAProductPricedByTheConfigurator()
        {
            var pipeline = TestDatabase.Locator.GetInstance<ICatalogPipeline>();
            // Prices may be seen and the cart may be used.
            var settings = new GetProductSettingsResult { CanSeePrices = true, CanAddToCart = true };
            // A configured product with no ConfigurationObjectId; the next one has one and is
            // expected to hide its price.
            var kit = new Product { IsConfigured = true };
            var configured = new Product { IsConfigured = true, ConfigurationObjectId = Guid.NewGuid() };

            Assert.True(pipeline.CanShowPrice(new CanShowPriceParameter(kit, settings)).CanShowPrice);
            Assert.False(pipeline.CanShowPrice(new CanShowPriceParameter(configured, settings)).CanShowPrice);
            // With CanSeePrices left false, no price shows, even for the kit.
            Assert.False(pipeline.CanShowPrice(new CanShowPriceParameter(kit, new GetProductSettingsResult { CanAddToCart = true })).CanShowPrice);
        }

        [Fact]
        public void ProductDtos_OneForEachProductLeft_InTheKeptOrder_WithItsOwnPriceParameter()
        {
            var drill = new Product { Id = Guid.NewGuid() };
            var bits = new Product { Id = Guid.NewGuid() };
            var category = new Category { Id = Guid.NewGuid() };
            var asked = new List<CreateProductDtoParameter>();
            var pipeline = new Mock<ICatalogPipeline>();
            pipeline.Setup(o => o.CreateProductDto(It.IsAny<CreateProductDtoParameter>())).Callback<CreateProductDtoParameter>(asked.Add).Returns<CreateProductDtoParameter>(o => new CreateProductDtoResult { ProductDto = new ProductDto { Id = o.Product.Id } });
            var bitsPrice = new GetProductPriceParameter(bits.Id);
            var parameter = new CreateProductDtosParameter { GetDocuments = true, GetProductPriceParameters = new List<GetProductPriceParameter> { bitsPrice } };
            // The kept order lists bits, then an id with no product, then drill; the products,
            // order and category are read from the result that the pipe writes to.
            var result = new CreateProductDtosResult { Products = new List<Product> { drill, bits }, ProductIdsInOrder = new List<Guid> { bits.Id, Guid.NewGuid(), drill.Id }, Category = category };

            // The pipe asks the mocked pipeline for one dto per product and adds each dto to the
            // result.
            new CreateEachProductDto(new Lazy<ICatalogPipeline>(() => pipeline.Object)).Execute(null, parameter, result);

            // The dtos follow ProductIdsInOrder, and the id with no product is skipped.
            Assert.Equal(new[] { bits.Id, drill.Id }, result.ProductDtos.Select(o => o.Id));
            // Bits gets the price parameter made for its id; drill has none, so it gets null.
            Assert.Equal(new[] { bitsPrice, null }, asked.Select(o => o.GetProductPriceParameter));
            // Every call carries GetDocuments and the result's category.
            Assert.All(asked, o => Assert.True(o.GetDocuments && o.Category == category));
        }

        [Fact]
        public void SearchText_IsKept_UnlessItIsTheErpNumberOfAReplacedProduct()
        {
            var pipeline = TestDatabase.Locator.GetInstance<ICatalogPipeline>();
            var unitOfWork = TestDatabase.UnitOfWork();
            // Active from nine days ago until yesterday, so deactivated now; the insert sets no
            // replacement.
            var retired = Insert(unitOfWork, new Product { ErpNumber = "OLD-" + Key, Name = "OLD-" + Key, ActivateOn = DateTimeOffset.Now.AddDays(-9), DeactivateOn = DateTimeOffset.Now.AddDays(-1) });

            // Text that matches no ERP number comes back unchanged.
            Assert.Equal("cordless drill", pipeline.CheckForReplacement(new CheckForReplacementParameter("cordless drill")).SearchCriteria);
            // The retired product's ERP number comes back unchanged as well, as the insert names
            // no replacement for it.
            Assert.Equal(retired.ErpNumber, pipeline.CheckForReplacement(new CheckForReplacementParameter(retired.ErpNumber)).SearchCriteria);
        }
    }
}
