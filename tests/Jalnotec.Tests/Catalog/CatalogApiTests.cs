/*
 * Drives the version-1 categories controller and the product mapper in memory, with Moq mocks for
 * the catalog service, URL helper and cookie manager. Each category test builds its controller
 * through Controller, which wires a collection mapper over the mocked URL helper and sets a GET
 * request. The test then checks the action result: a category tree on success, or a not-found
 * result carrying the service's message. The last test calls the product mapper directly.
 */
namespace Jalnotec.Tests.Catalog
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Web.Http.Results;
    using Jalnotec.Catalog.Services;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Catalog.WebApi.V1;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Catalog.WebApi.V1.Mappers;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.WebFramework.Mvc;
    using Moq;
    using Xunit;

    /// <summary>
    /// The storefront's catalog API (api/v1/categories) through its controller and mappers, over a
    /// catalog service that answers as the handlers do.
    /// </summary>
    public class CatalogApiTests
    {
        /// <summary>
        /// Every link becomes the route name with a leading slash, and CDN paths come back
        /// unchanged, so asserted URIs such as "/CategoriesV1" and "/CategoryV1" name the route the
        /// mapper asked for.
        /// </summary>
        private static Mock<IUrlHelper> UrlHelper()
        {
            var urlHelper = new Mock<IUrlHelper>();
            urlHelper.Setup(o => o.Link(It.IsAny<string>(), It.IsAny<object>(), It.IsAny<HttpRequestMessage>())).Returns<string, object, HttpRequestMessage>((route, values, request) => "/" + route);
            urlHelper.Setup(o => o.CreateCdnLinkIfCdnIsEnabled(It.IsAny<string>())).Returns<string>(o => o);
            return urlHelper;
        }

        private static CategoriesV1Controller Controller(ICatalogService catalogService)
        {
            // The cookie manager answers "cache" for any cookie name.
            var cookies = new Mock<ICookieManager>();
            cookies.Setup(o => o.Get(It.IsAny<string>())).Returns("cache");
            return new CategoriesV1Controller(cookies.Object, catalogService, null, new GetCategoryCollectionMapper(UrlHelper().Object), null)
            {
                // Gives the controller a GET request on the categories route, as a real call would
                // have.
                Request = new HttpRequestMessage(HttpMethod.Get, "http://localhost/api/v1/categories")
            };
        }

        [Fact]
        public async Task CategoryTree_AnswersTheNavigationTree_AskingForAtMostThreeLevels()
        {
            var startId = Guid.NewGuid();
            var toolsId = Guid.NewGuid();
            var drillsId = Guid.NewGuid();
            GetCategoryCollectionParameter asked = null;
            var catalogService = new Mock<ICatalogService>();
            // The callback records the parameter the controller builds, so the test checks what
            // was asked of the service rather than what the client sent.
            catalogService.Setup(o => o.GetCategoryCollection(It.IsAny<GetCategoryCollectionParameter>())).Callback<GetCategoryCollectionParameter>(o => asked = o).Returns(new GetCategoryCollectionResult
            {
                NavLinks = new List<NavLinkDto>
                {
                    new NavLinkDto { CategoryId = toolsId, LinkText = "Tools", Url = "/Catalog/tools", NavLinks = new List<NavLinkDto> { new NavLinkDto { CategoryId = drillsId, LinkText = "Drills", Url = "/Catalog/tools/drills" } } }
                }.AsReadOnly()
            });

            // Asks for five levels; the assertion below expects the controller to pass only 3 to
            // the service, while the start category goes through unchanged.
            var result = await Controller(catalogService.Object).GetCollectionAsync(new CategoryCollectionParameter { MaxDepth = 5, StartCategoryId = startId });

            var model = Assert.IsType<OkNegotiatedContentResult<CategoryCollectionModel>>(result).Content;
            Assert.Equal(3, asked.MaxDepth);
            Assert.Equal(startId, asked.StartCategoryId);
            Assert.Equal("/CategoriesV1", model.Uri);
            // One top-level category, Tools, with Drills nested under it, so Single checks that
            // the tree is not flattened.
            var tools = Assert.Single(model.Categories);
            // Id, link text and URL map to Id, ShortDescription and Path, and Uri comes from the
            // mocked Link for the single-category route.
            Assert.Equal(new object[] { toolsId, "Tools", "/Catalog/tools", "/CategoryV1" }, new object[] { tools.Id, tools.ShortDescription, tools.Path, tools.Uri });
            Assert.Equal(new[] { "/Catalog/tools/drills" }, tools.SubCategories.Select(o => o.Path));
        }

        [Fact]
        public async Task CategoryTree_AServiceErrorBecomesTheHttpStatus()
        {
            var catalogService = new Mock<ICatalogService>();
            // An Error result with the NotFound subcode and one message; the controller is
            // expected to turn it into a not-found result carrying that message's text.
            catalogService.Setup(o => o.GetCategoryCollection(It.IsAny<GetCategoryCollectionParameter>())).Returns(new GetCategoryCollectionResult { ResultCode = Jalnotec.Core.Services.ResultCode.Error, SubCode = Jalnotec.Core.Services.SubCode.NotFound, Messages = new List<Jalnotec.Core.Services.ResultMessage> { new Jalnotec.Core.Services.ResultMessage { Message = "none" } } });

            var result = await Controller(catalogService.Object).GetCollectionAsync(new CategoryCollectionParameter());

            Assert.Equal("none", Assert.IsType<Jalnotec.Core.WebApi.Extensions.NotFoundWithMessageActionResult>(result).Message);
        }

        /// <summary>A product (api/v1/products/{id}) that may show its price answers a cross-sell that may not show its own without that price.</summary>
        [Fact]
        public void AProductsCrossSell_ThatMayNotShowItsPrice_IsAnsweredWithoutIt()
        {
            // The cross-sell has a list price of 5 but CanShowPrice false; the parent has 9 and
            // may show it.
            var crossSell = new Jalnotec.Catalog.Services.Dtos.ProductDto { Id = Guid.NewGuid(), CanShowPrice = false, BasicListPrice = 5m };
            var product = new Jalnotec.Catalog.Services.Dtos.ProductDto { Id = Guid.NewGuid(), CanShowPrice = true, BasicListPrice = 9m, CrossSells = { crossSell } };

            var model = new GetProductMapper(UrlHelper().Object, null).MapResult(new GetProductResult { ProductDto = product }, new HttpRequestMessage());

            Assert.Equal(9m, model.Product.BasicListPrice);
            // The parent keeps 9 while the cross-sell's price comes back as 0, so each product's
            // price is cleared by its own flag, not by the parent's.
            Assert.Equal(0m, Assert.Single(model.Product.CrossSells).BasicListPrice);
        }
    }
}
