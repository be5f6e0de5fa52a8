/*
 * Holds search settings: autocomplete and search history switches, a history limit,
 * purchase-history boosting and filtering flags, the search path and the search provider name.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using Jalnotec.Core.Services;

    public class GetSearchSettingsResult : ResultBase
    {
        public bool AutocompleteEnabled { get; set; }

        public bool SearchHistoryEnabled { get; set; }

        public int SearchHistoryLimit { get; set; }

        public bool EnableBoostingByPurchaseHistory { get; set; }
        
        public bool AllowFilteringForPreviouslyPurchasedProducts { get; set; }

        public string SearchPath { get; set; }

        public string SearchProvider { get; set; }
    }
}
