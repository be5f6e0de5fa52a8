/*
 * Checks that the catalog page's brand step turns a brand path into the matching brand, its
 * breadcrumbs and a final "Shop All Products" crumb, and turns an unknown brand segment into an
 * invalid route. The step gets mocks for the path builder, translation, localizer, settings and
 * search provider, and finds the brand through the unit of work's brand repository. It runs inside
 * PluginLocator.Run, so a site context with a website can be resolved while Execute is in
 * progress. Each of the two runs gets its own result with an empty crumb list.
 */
namespace Jalnotec.Tests.Catalog
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;

    using Jalnotec.Catalog.Services.Handlers.GetCatalogPageHandler;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Plugins.Catalog;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Plugins.Search.Dtos;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Tests.Plugins;
    using Jalnotec.WebFramework.Mvc;

    using Moq;

    using Xunit;

    /// <summary>
    /// A brand's product list path (the Brand route: /Brands/acme/Catalog/All) through the catalog page's
    /// ProcessBrandsRequestPath step.
    /// </summary>
    public class BrandCatalogPathTests
    {
        [Fact]
        public void ABrandsShopAllPath_GivesTheBrandAndItsCrumbs_AndAnUnknownBrandIsAnInvalidRoute()
        {
            // The path's "acme" segment must find this brand. The assertion uses Assert.Same, so
            // the step has to return this very instance.
            var brand = new Brand { Id = Guid.NewGuid(), Name = "Acme", UrlSegment = "acme" };
            var brands = new Mock<IBrandRepository>();
            // Only "acme" is set up. For "nosuch", the loose mock returns null, and that null
            // drives the invalid-route case.
            brands.Setup(o => o.GetByUrlSegment("acme")).Returns(brand);
            var unitOfWork = Mock.Of<IUnitOfWork>(o => o.GetTypedRepository<IBrandRepository>() == brands.Object);
            var paths = new Mock<ICatalogPathBuilder>();
            paths.Setup(o => o.IsBrandPath(It.IsAny<string>(), It.IsAny<Language>())).Returns(true);
            // Every path counts as a brand path. The prefix is cut by length, so
            // "/Brands/acme/Catalog/All" reaches the step as "/acme/Catalog/All".
            paths.Setup(o => o.RemoveUrlPathPrefixes(It.IsAny<string>(), It.IsAny<Language>())).Returns((string path, Language language) => path.Substring("/Brands".Length));
            // "Catalog" is the only accepted root, so the segment after the brand has to match it.
            paths.Setup(o => o.GetValidCatalogUrlRoots()).Returns(new[] { "Catalog" });
            // The brand root "Brands" is what the assertions expect as the first crumb's text.
            paths.Setup(o => o.GetBrandRootPath(It.IsAny<Language>())).Returns("Brands");
            // Mock<CatalogGeneralSettings> can only override EnableBrands if that property is
            // virtual. Turning brands on lets the step handle the path at all.
            var settings = new Mock<CatalogGeneralSettings>();
            settings.Setup(o => o.EnableBrands).Returns(true);
            var translation = new Mock<IEntityTranslationService>();
            // The translation echoes the untranslated value: it compiles the property expression
            // and applies it to the entity, so the brand crumb reads "Acme".
            translation.Setup(o => o.TranslateProperty(It.IsAny<Brand>(), It.IsAny<Expression<Func<Brand, string>>>()))
                .Returns((Brand entity, Expression<Func<Brand, string>> property) => property.Compile()(entity));
            var search = new Mock<IProductSearchProvider>();
            // Facets are answered only for a "Brand" search that carries exactly this brand's id.
            // Any other parameter gets null from the mock.
            search.Setup(o => o.GetProductFacets(It.Is<ProductFacetSearchParameter>(p => p.SearchType == "Brand" && p.BrandIds.Single() == brand.Id)))
                .Returns(new ProductFacetSearchResult { Facets = new List<GenericFacetDto> { new GenericFacetDto { Id = brand.Id } } });
            // The localizer returns the label key unchanged, so the final crumb's expected text
            // equals the key.
            var localizer = Mock.Of<ITranslationLocalizer>(o => o.Translate(TranslationDictionarySource.Label, "Shop All Products") == "Shop All Products");
            // The catalog page's earlier step (CreateRootBreadcrumb) starts the crumbs.
            var step = new ProcessBrandsRequestPath(paths.Object, translation.Object, localizer, settings.Object, search.Object);
            var website = new WebsiteDto { Id = Guid.NewGuid() };
            var siteContextService = Mock.Of<ISiteContextService>(o => o.GetSiteContext() == Mock.Of<ISiteContext>(c => c.WebsiteDto == website));
            // Registers a factory whose service yields a context holding the website, so code that
            // asks the locator for the site context during Execute gets one.
            var locator = new PluginLocator().Add(Mock.Of<ISiteContextServiceFactory>(o => o.GetSiteContextService() == siteContextService));

            // Two separate results keep the crumbs added by one run out of the other run's
            // assertions.
            var shopAll = locator.Run(() => step.Execute(unitOfWork, new GetCatalogPageParameter("/Brands/acme/Catalog/All"), new GetCatalogPageResult { BreadCrumb = new List<NavLinkDto>() }));
            var unknown = locator.Run(() => step.Execute(unitOfWork, new GetCatalogPageParameter("/Brands/nosuch/Catalog/All"), new GetCatalogPageResult { BreadCrumb = new List<NavLinkDto>() }));

            Assert.Equal(ResultCode.Success, shopAll.ResultCode);
            Assert.Same(brand, shopAll.Brand);
            // Only the root and the brand are in BreadCrumb. The "Shop All Products" crumb is held
            // apart, in BrandFinalBreadCrumb.
            Assert.Equal(new[] { "Brands", "Acme" }, shopAll.BreadCrumb.Select(o => o.LinkText));
            Assert.Equal("Shop All Products", shopAll.BrandFinalBreadCrumb.LinkText);
            // An unmatched brand is reported through SubCode InvalidRoute, with no brand set.
            Assert.Equal(SubCode.InvalidRoute, unknown.SubCode);
            Assert.Null(unknown.Brand);
        }
    }
}
