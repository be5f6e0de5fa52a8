/*
 * Resolves the product search pipes, autocomplete handlers, facet processor and product
 * autocomplete handler from the shared test container and checks which implementations it
 * registers. Each test reads TestDatabase.Locator on its own, so the tests share only that
 * container and need no particular order.
 */
namespace Jalnotec.Tests.Search
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Catalog.Services.Handlers.Helpers;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
    using Jalnotec.Tests.Data;
    using Xunit;

    /// <summary>The product search's pipes as the container gives them to its pipeline.</summary>
    public class ProductSearchPipesTests
    {
        [Fact]
        public void ProductSearch_ReadsTheHitsAndThePagesOfTheResponse_EachByItsOwnPipe()
        {
            // Pipes are compared by concrete type, so the check holds whatever order the pipeline
            // gives them and however many other pipes are registered.
            var pipes = TestDatabase.Locator.GetAllInstances<IPipe<RunProductSearchParameter, RunProductSearchResult>>().Select(o => o.GetType()).ToList();

            Assert.Contains(typeof(ProcessSearchResponse), pipes);
            Assert.Contains(typeof(ProcessSearchResponsePagination), pipes);
        }

        [Fact]
        public void ProductSearch_RunsThePreviouslyPurchasedAndSponsoredSteps_AndAutocompleteEachStepOnce()
        {
            var pipes = TestDatabase.Locator.GetAllInstances<IPipe<RunProductSearchParameter, RunProductSearchResult>>().Select(o => o.GetType()).ToList();
            // Only each autocomplete handler's Order is kept, because the last assertion is about
            // their ordering rather than their types.
            var autocomplete = TestDatabase.Locator.GetAllInstances<IHandler<GetAutocompleteParameter, GetAutocompleteResult>>().Select(o => o.Order).ToList();

            Assert.Contains(typeof(FormPreviouslyPurchasedProductQuery), pipes);
            Assert.Contains(typeof(PerformSponsoredSearch), pipes);
            Assert.Contains(typeof(ProcessSponsoredSearchResponse), pipes);
            // The sorted distinct orders equal the sorted orders only when no two handlers share
            // an Order: with orders 100, 200, 200 the left side is 100, 200 and the right is 100,
            // 200, 200, so the assertion fails.
            Assert.Equal(autocomplete.Distinct().OrderBy(o => o), autocomplete.OrderBy(o => o));
        }

        /// <summary>Two hits of one attribute value (its text changed between index builds) give the value once.</summary>
        [Fact]
        public void AttributeFacets_TwoHitsOfOneValue_GiveTheValueOnce()
        {
            var valueId = Guid.NewGuid();
            var typeId = Guid.NewGuid();
            // Each hit is one record joined by a separator character, with the same value id and
            // type id every time; only the text differs, so the two hit keys differ as strings but
            // name the same value.
            Func<string, Tuple<string, long>> hit = text => Tuple.Create(string.Join("\u00fe", valueId, text, 1, typeId, "Voltage", 0, 1), 3L);

            // The second argument is null here, and the result must hold exactly one attribute
            // type facet, since Single throws on none or several.
            var facets = TestDatabase.Locator.GetInstance<IProductSearchFacetProcessor>().ProcessAttributeTypeFacets(new List<Tuple<string, long>> { hit("18V"), hit("18 V") }, null);

            Assert.Single(facets.Single().AttributeValueFacets);
        }

        /// <summary>
        /// The obsolete product autocomplete (api/v1/autocomplete/products, ProductService.GetAutocompleteProducts): the
        /// handler factory gives its handler (it had none: "Sequence contains no elements"), over the product helper that
        /// the container builds, 067's punch-out helper on 026's.
        /// </summary>
        [Fact]
        public void ProductAutocomplete_HasItsHandler_OverTheProductHelperThatTheContainerBuilds()
        {
            var handler = TestDatabase.Locator.GetInstance<IHandlerFactory>().GetHandler<IHandler<GetAutocompleteProductCollectionParameter, GetAutocompleteProductCollectionResult>>();

            Assert.Equal(500, handler.Order);
            Assert.IsType<Jalnotec.Punchout.Services.Handlers.GetProductHandlerHelper>(TestDatabase.Locator.GetInstance<IGetProductHandlerHelper>());
        }
    }
}
