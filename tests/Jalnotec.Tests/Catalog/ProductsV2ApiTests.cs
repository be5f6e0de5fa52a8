/*
 * Builds a search result holding one attribute facet (Color, with Red selected by id) and one
 * category facet, runs the product search's TranslateAttributes step over it, then maps the same
 * result with the v2 collection mapper. The step changes the facet objects in place, so the mapper
 * sees their translated display names. The localizer mock returns "source:word", which shows which
 * translation dictionary each name went through.
 */
namespace Jalnotec.Tests.Catalog
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Web.Http;
    using System.Web.Http.Routing;
    using Jalnotec.Catalog.Services.Pipelines.Parameters;
    using Jalnotec.Catalog.Services.Pipelines.Pipes.PerformProductSearch;
    using Jalnotec.Catalog.Services.V2.Results;
    using Jalnotec.Catalog.WebApi.V2.Mappers;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Plugins.Search.Dtos;
    using Jalnotec.Core.WebApi.Interfaces;
    using Moq;
    using Xunit;

    /// <summary>The search's facets as api/v2/products answers them: translated by the product search's step, mapped by the v2 collection mapper.</summary>
    public class ProductsV2ApiTests
    {
        [Fact]
        public void ProductCollection_AnswersTheSearchFacets_WithTheTranslatedAttributeName()
        {
            var valueId = Guid.NewGuid();
            var search = new ProductSearchResult
            {
                AttributeTypeDtos = new List<AttributeTypeFacetDto> { new AttributeTypeFacetDto { AttributeTypeId = Guid.NewGuid(), Name = "Color", SortOrder = 2, AttributeValueFacets = new List<AttributeValueFacetDto> { new AttributeValueFacetDto { AttributeValueId = valueId, Value = "Red", Count = 2 } } } },
                CategoryDtos = new List<CategoryFacetDto> { new CategoryFacetDto { CategoryId = Guid.NewGuid(), ShortDescription = "Drills", Count = 4 } },
            };
            var localizer = new Mock<ITranslationLocalizer>();
            // Every translation returns the dictionary source and the word joined by a colon, such
            // as "Attribute:Color".
            localizer.Setup(o => o.Translate(It.IsAny<TranslationDictionarySource>(), It.IsAny<string>())).Returns<TranslationDictionarySource, string>((source, word) => source + ":" + word);
            // The search names Red's value id as a string, which marks that value as selected.
            var parameter = new PerformProductSearchParameter(new ProductSearchParameter { AttributeValueIds = new List<string> { valueId.ToString() } });
            // The unit of work is null; the step gets the same ProductSearchResult that the mapper
            // reads afterwards.
            new TranslateAttributes(new Lazy<ITranslationLocalizer>(() => localizer.Object)).Execute(null, parameter, new Jalnotec.Catalog.Services.Pipelines.Results.PerformProductSearchResult { ProductSearchResult = search });
            var urlHelper = new Mock<IUrlHelper>();
            // Link returns "/" plus the route name, so the model's Uri shows which route the
            // mapper linked.
            urlHelper.Setup(o => o.Link(It.IsAny<string>(), It.IsAny<object>(), It.IsAny<HttpRequestMessage>())).Returns<string, object, HttpRequestMessage>((route, values, request) => "/" + route);

            var request = new HttpRequestMessage(HttpMethod.Get, "http://localhost/api/v2/products?search=drill");
            // The mapper reads route data from the request, so an empty HttpRoute is attached to
            // it.
            request.SetRouteData(new System.Web.Http.Routing.HttpRouteData(new HttpRoute()));

            var model = new GetProductCollectionMapper(urlHelper.Object, null).MapResult(new GetProductCollectionResult { ProductSearchResult = search }, request);

            var attribute = Assert.Single(model.AttributeTypeFacets);
            // Name stays untranslated, NameDisplay comes from the Attribute dictionary, and
            // SortOrder 2 carries through.
            Assert.Equal(new object[] { "Color", "Attribute:Color", 2 }, new object[] { attribute.Name, attribute.NameDisplay, attribute.SortOrder });
            var value = Assert.Single(attribute.AttributeValueFacets);
            // The value's display text comes from the AttributeValue dictionary, and it is
            // selected because its id was in the search.
            Assert.Equal(new object[] { "AttributeValue:Red", true }, new object[] { value.ValueDisplay, value.Selected });
            var category = Assert.Single(model.CategoryFacets);
            Assert.Equal("Drills", category.ShortDescription);
            // A category with no subcategories maps to null, not an empty list.
            Assert.Null(category.SubCategoryFacets);
            Assert.Equal("/ProductsV2", model.Uri);
        }
    }
}
