/*
 * Answers an autocomplete request with product DTOs. Execute first checks that the current website
 * may see products. It then asks the search provider for matches and maps them to DTOs through the
 * product handler helper. Each DTO gets a canonical detail URL and translated fields before the
 * result is marked successful and handed to NextHandler. The three services and the helper are
 * held lazily, so none is resolved until Execute reaches it.
 */
namespace Jalnotec.Catalog.Services.Handlers
{
    using System;
    using System.Collections.Generic;

    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Catalog.Services.Handlers.Helpers;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Catalog;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.Localization;
    using Jalnotec.Data.Entities;

    [DependencyName("GetAutocompleteProductCollectionHandler")]
    [Obsolete("This is being left around for backwards compatibility.")]
    public class GetAutocompleteProductCollectionHandler : HandlerBase<GetAutocompleteProductCollectionParameter, GetAutocompleteProductCollectionResult>
    {
        protected readonly System.Lazy<IEntityTranslationService> EntityTranslationService;
        protected readonly System.Lazy<IGetProductHandlerHelper> GetProductHandlerHelper;
        protected readonly System.Lazy<IProductSearchProvider> ProductSearchProvider;
        protected readonly System.Lazy<ICatalogPathBuilder> CatalogPathBuilder;

        public GetAutocompleteProductCollectionHandler(
            System.Lazy<IProductSearchProvider> productSearchProvider,
            System.Lazy<IGetProductHandlerHelper> getProductHandlerHelper,
            System.Lazy<IEntityTranslationService> entityTranslationService,
            System.Lazy<ICatalogPathBuilder> catalogPathBuilder)
        {
            this.GetProductHandlerHelper = getProductHandlerHelper;
            this.EntityTranslationService = entityTranslationService;
            this.ProductSearchProvider = productSearchProvider;
            this.CatalogPathBuilder = catalogPathBuilder;
        }

        public override int Order
        {
            get
            {
                // Returns 500, the same Order as every other handler in these files.
                return 500;
            }
        }

        public override GetAutocompleteProductCollectionResult Execute(IUnitOfWork unitOfWork, GetAutocompleteProductCollectionParameter parameter, GetAutocompleteProductCollectionResult result)
        {
            // When the website cannot see products, the chain stops here: the error result is
            // returned and NextHandler is never called.
            if (!this.GetProductHandlerHelper.Value.CurrentWebSiteCanSeeProducts(unitOfWork))
            {
                return this.CreateErrorServiceResult<GetAutocompleteProductCollectionResult>(result, SubCode.NotLoggedIn, MessageProvider.Current.Forbidden);
            }

            // A null MaxResults falls back to 10 results, and a value given in the parameter is
            // passed through unchanged.
            var searchResults = this.ProductSearchProvider.Value.GetAutocompleteSearchResults(parameter.SearchCriteria, parameter.MaxResults ?? 10);

            var productDtos = this.GetProductHandlerHelper.Value.MapSearchResultsToProductDtos(unitOfWork, searchResults);

            foreach (var productDto in productDtos)
            {
                // The URL path is built from a throwaway Product that holds only the DTO's Id and
                // UrlSegment, with null as the second argument.
                productDto.ProductDetailUrl = this.CatalogPathBuilder.Value.MakeCanonicalProductUrlPath(new Product { Id = productDto.Id, UrlSegment = productDto.UrlSegment }, null);
                // The DTO is passed to Translate under the Product type with its own id, and
                // nothing is read back from the call.
                this.EntityTranslationService.Value.Translate<Product>(productDto, productDto.Id);
            }

            result.ResultCode = ResultCode.Success;
            result.ProductDtos = productDtos.AsReadOnly();
            // Count is taken from the raw search results, not from the mapped DTO list.
            result.Count = searchResults.Count;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
