/*
 * Adds category matches to an autocomplete result when categories are enabled in both the settings
 * and the request and the query is not blank. The search size comes from the settings, clamped
 * between the handler's minimum and maximum. Each match becomes an item whose URL is built from
 * its catalog path. Both the skip path and the normal path continue to NextHandler.
 */
namespace Jalnotec.Catalog.Services.Handlers
{
    using System;
    using System.Linq;

    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Catalog.SystemSettings;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Catalog;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("GetAutocompleteCategoryResultsHandler")]
    public class GetAutocompleteCategoryResultsHandler : HandlerBase<GetAutocompleteParameter, GetAutocompleteResult>
    {
        protected readonly ICategorySearchProvider CategorySearchProvider;
        protected readonly AutocompleteSettings AutocompleteSettings;
        protected readonly ICatalogPathBuilder CatalogPathBuilder;

        public override int Order { get; } = 700;

        /// <summary>
        /// The lower and upper clamp bounds for the search limit. They are protected settable
        /// properties, so a subclass can move them.
        /// </summary>
        protected int MinimumAutocompleteResults { get; set; } = 1;

        protected int MaximumAutocompleteResults { get; set; } = 10;

        public GetAutocompleteCategoryResultsHandler(ICategorySearchProvider categorySearchProvider, AutocompleteSettings autocompleteSettings, ICatalogPathBuilder catalogPathBuilder)
        {
            this.CategorySearchProvider = categorySearchProvider;
            this.AutocompleteSettings = autocompleteSettings;
            this.CatalogPathBuilder = catalogPathBuilder;
        }

        public override GetAutocompleteResult Execute(IUnitOfWork unitOfWork, GetAutocompleteParameter parameter, GetAutocompleteResult result)
        {
            if (!this.AutocompleteSettings.CategoryEnabled || !parameter.CategoryEnabled || parameter.Query.IsBlank())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The configured limit is clamped into [1, 10]. For example, 25 gives 10, 0 gives 1,
            // and 5 stays 5.
            var limit = Math.Max(Math.Min(this.AutocompleteSettings.CategoryLimit, this.MaximumAutocompleteResults), this.MinimumAutocompleteResults);

            var categoryResult = this.CategorySearchProvider.GetSearchResults(parameter.Query, limit);
            // Replaces any existing Categories list. The parent category's description serves as
            // the subtitle, and UrlPath is turned into a catalog URL.
            result.Categories = categoryResult.Categories.Select(o => new GetAutocompleteItemResult
            {
                Id = o.Id,
                Title = o.ShortDescription,
                Subtitle = o.ParentCategoryShortDescription,
                Image = o.SmallImage,
                Url = this.CatalogPathBuilder.MakeCatalogUrlPath(o.UrlPath)
            }).ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
