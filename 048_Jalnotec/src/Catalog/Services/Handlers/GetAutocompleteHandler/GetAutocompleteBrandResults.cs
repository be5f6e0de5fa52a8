/*
 * Fills result.BrandSearchResult with brands that match the autocomplete query, taken from the
 * product search provider. ProcessAutocompleteBrandsResults (Order 850) later turns these into
 * items with URLs. The search is skipped when the user cannot see products, when brand
 * autocomplete is off in settings or in the request, or when the query is blank, and in every case
 * the handler calls the next one.
 */
using System;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.SystemSettings;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.WebFramework;

namespace Jalnotec.Catalog.Services.Handlers.GetAutocompleteHandler
{
    [DependencyName(nameof(GetAutocompleteBrandResults))]
    public sealed class GetAutocompleteBrandResults : HandlerBase<GetAutocompleteParameter, GetAutocompleteResult>
    {
        private readonly IProductSearchProvider productSearchProvider;
        private readonly AutocompleteSettings autocompleteSettings;

        public GetAutocompleteBrandResults(
            IProductSearchProvider productSearchProvider,
            AutocompleteSettings autocompleteSettings)
        {
            this.productSearchProvider = productSearchProvider;
            this.autocompleteSettings = autocompleteSettings;

            // Clamp bounds for the configured BrandLimit.
            this.MinimumAutocompleteResults = 1;
            this.MaximumAutocompleteResults = 10;
        }

        public override int Order => 800;

        private int MinimumAutocompleteResults { get; }

        private int MaximumAutocompleteResults { get; }

        public override GetAutocompleteResult Execute(IUnitOfWork unitOfWork, GetAutocompleteParameter parameter, GetAutocompleteResult result)
        {
            if (!result.CanSeeProducts)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            if (!this.autocompleteSettings.BrandEnabled || !parameter.BrandEnabled || parameter.Query.IsBlank())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Clamps the setting into 1..10: a BrandLimit of 25 gives min(25,10)=10, 0 gives
            // max(0,1)=1, and 5 stays 5.
            var resultLimit = Math.Max(Math.Min(this.autocompleteSettings.BrandLimit, this.MaximumAutocompleteResults), this.MinimumAutocompleteResults);

            // The ProductLinesEnabled setting is passed to the provider along with the query and
            // the clamped limit.
            result.BrandSearchResult = this.productSearchProvider.GetBrandSearchResults(parameter.Query, resultLimit, this.autocompleteSettings.ProductLinesEnabled);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
