/*
 * Adds content-page matches to an autocomplete result when content is enabled in both the settings
 * and the request and the query is not blank. The search size is the configured content limit,
 * clamped between the handler's minimum and maximum. Each hit becomes an item with only a Title
 * and Url. Both the skip path and the normal path continue to NextHandler.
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
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("GetAutocompleteContentResultsHandler")]
    public class GetAutocompleteContentResultsHandler : HandlerBase<GetAutocompleteParameter, GetAutocompleteResult>
    {
        protected readonly IContentSearchProvider ContentSearchProvider;
        protected readonly AutocompleteSettings AutocompleteSettings;

        public override int Order { get; } = 600;

        protected int MinimumAutocompleteResults { get; set; } = 1;

        protected int MaximumAutocompleteResults { get; set; } = 10;

        public GetAutocompleteContentResultsHandler(IContentSearchProvider contentSearchProvider, AutocompleteSettings autocompleteSettings)
        {
            this.ContentSearchProvider = contentSearchProvider;
            this.AutocompleteSettings = autocompleteSettings;
        }

        public override GetAutocompleteResult Execute(IUnitOfWork unitOfWork, GetAutocompleteParameter parameter, GetAutocompleteResult result)
        {
            if (!this.AutocompleteSettings.ContentEnabled || !parameter.ContentEnabled || parameter.Query.IsBlank())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Clamped into [1, 10]. For example, a ContentLimit of 0 gives 1 and 50 gives 10.
            var limit = Math.Max(Math.Min(this.AutocompleteSettings.ContentLimit, this.MaximumAutocompleteResults), this.MinimumAutocompleteResults);

            var contentResult = this.ContentSearchProvider.Search(parameter.Query, limit);
            // Replaces any existing Content list. Unlike category items, the Url is taken from the
            // search result as is, and no Id or image is set.
            result.Content = contentResult.ContentResults.Select(o => new GetAutocompleteItemResult
                                                                            {
                                                                                Title = o.Title,
                                                                                Url = o.Url
                                                                            }).ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
