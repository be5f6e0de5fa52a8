/*
 * Searches site content for the autocomplete query and replaces result.Content with title-and-URL
 * items, one per content hit. Unlike the brand and category handlers, it does not check
 * CanSeeProducts, so it runs for any user whenever content autocomplete is on in settings and in
 * the request and the query is not blank. Before searching it puts the request's SpireContent
 * value and a search-score flag into the per-request cache, and in all cases it calls the next
 * handler.
 */
using System;
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.SystemSettings;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.WebFramework;

namespace Jalnotec.Catalog.Services.Handlers.GetAutocompleteHandler
{
    [DependencyName(nameof(GetAutocompleteContentResults))]
    public sealed class GetAutocompleteContentResults : HandlerBase<GetAutocompleteParameter, GetAutocompleteResult>
    {
        private readonly IContentSearchProvider contentSearchProvider;
        private readonly AutocompleteSettings autocompleteSettings;
        private readonly IPerRequestCacheManager perRequestCacheManager;

        public GetAutocompleteContentResults(
            IContentSearchProvider contentSearchProvider,
            AutocompleteSettings autocompleteSettings,
            IPerRequestCacheManager perRequestCacheManager)
        {
            this.contentSearchProvider = contentSearchProvider;
            this.autocompleteSettings = autocompleteSettings;
            this.perRequestCacheManager = perRequestCacheManager;

            this.MinimumAutocompleteResults = 1;
            this.MaximumAutocompleteResults = 10;
        }

        public override int Order => 600;

        /// <summary>
        /// Fixed at 1 and 10 by the constructor; the setters are private and are not used anywhere
        /// else in this class.
        /// </summary>
        private int MinimumAutocompleteResults { get; set; }

        private int MaximumAutocompleteResults { get; set; }

        public override GetAutocompleteResult Execute(IUnitOfWork unitOfWork, GetAutocompleteParameter parameter, GetAutocompleteResult result)
        {
            if (!this.autocompleteSettings.ContentEnabled || !parameter.ContentEnabled || parameter.Query.IsBlank())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // A ContentLimit of 3 stays 3, 50 becomes 10, and 0 becomes 1.
            var resultLimit = Math.Max(Math.Min(this.autocompleteSettings.ContentLimit, this.MaximumAutocompleteResults), this.MinimumAutocompleteResults);

            this.perRequestCacheManager.Add("SpireContent", parameter.SpireContent);
            // ContentEnabled is already true here, so the flag equals
            // ReturnWebsitePagesBasedOnSearchScore; both cache entries are set before Search runs.
            this.perRequestCacheManager.Add("ReturnWebsitePagesBasedOnSearchScore", this.autocompleteSettings.ContentEnabled && this.autocompleteSettings.ReturnWebsitePagesBasedOnSearchScore);

            var contentSearchResult = this.contentSearchProvider.Search(parameter.Query, resultLimit);

            result.Content = contentSearchResult.ContentResults.Select(o => new GetAutocompleteItemResult { Title = o.Title, Url = o.Url }).ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
