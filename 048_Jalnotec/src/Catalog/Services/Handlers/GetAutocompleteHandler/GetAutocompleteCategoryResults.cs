/*
 * Searches categories for the autocomplete query and replaces result.Categories with one item per
 * hit. Each item carries the id, short description, parent category description, small image and a
 * catalog URL built from the category's URL path. Like the brand handler, it leaves Categories as
 * it was when the user cannot see products, when category autocomplete is off in settings or in
 * the request, or when the query is blank. Before searching it records a search-score flag in the
 * per-request cache, and it always forwards to the next handler.
 */
using System;
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.SystemSettings;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.WebFramework;

namespace Jalnotec.Catalog.Services.Handlers.GetAutocompleteHandler
{
    [DependencyName(nameof(GetAutocompleteCategoryResults))]
    public sealed class GetAutocompleteCategoryResults : HandlerBase<GetAutocompleteParameter, GetAutocompleteResult>
    {
        private readonly ICategorySearchProvider categorySearchProvider;
        private readonly AutocompleteSettings autocompleteSettings;
        private readonly ICatalogPathBuilder catalogPathBuilder;
        /// <summary>
        /// Request-scoped cache, used in this class only to store the search-score flag.
        /// </summary>
        private readonly IPerRequestCacheManager perRequestCacheManager;

        public GetAutocompleteCategoryResults(
            ICategorySearchProvider categorySearchProvider,
            AutocompleteSettings autocompleteSettings,
            ICatalogPathBuilder catalogPathBuilder,
            IPerRequestCacheManager perRequestCacheManager)
        {
            this.categorySearchProvider = categorySearchProvider;
            this.autocompleteSettings = autocompleteSettings;
            this.catalogPathBuilder = catalogPathBuilder;
            this.perRequestCacheManager = perRequestCacheManager;

            this.MinimumAutocompleteResults = 1;
            this.MaximumAutocompleteResults = 10;
        }

        public override int Order => 700;

        private int MinimumAutocompleteResults { get; }

        private int MaximumAutocompleteResults { get; }

        public override GetAutocompleteResult Execute(IUnitOfWork unitOfWork, GetAutocompleteParameter parameter, GetAutocompleteResult result)
        {
            if (!result.CanSeeProducts)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            if (!this.autocompleteSettings.CategoryEnabled || !parameter.CategoryEnabled || parameter.Query.IsBlank())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Same clamp as for brands: a CategoryLimit of 12 gives 10, and 0 or -3 gives 1.
            var resultLimit = Math.Max(Math.Min(this.autocompleteSettings.CategoryLimit, this.MaximumAutocompleteResults), this.MinimumAutocompleteResults);
            // Written to the request cache before GetSearchResults is called. CategoryEnabled was
            // already checked as true above, so the stored value equals
            // ReturnCategoriesBasedOnSearchScore.
            this.perRequestCacheManager.Add("ReturnCategoriesBasedOnSearchScore", this.autocompleteSettings.CategoryEnabled && this.autocompleteSettings.ReturnCategoriesBasedOnSearchScore);

            var categorySearchResult = this.categorySearchProvider.GetSearchResults(parameter.Query, resultLimit);

            // The whole list is replaced, not appended to.
            result.Categories = categorySearchResult.Categories.Select(
                    o => new GetAutocompleteItemResult
                    {
                        Id = o.Id,
                        Title = o.ShortDescription,
                        Subtitle = o.ParentCategoryShortDescription,
                        Image = o.SmallImage,
                        Url = this.catalogPathBuilder.MakeCatalogUrlPath(o.UrlPath)
                    })
                .ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
