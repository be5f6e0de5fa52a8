/*
 * Fills the search settings result from three settings groups: autocomplete, general search and
 * boosting. Each value is copied unchanged onto the result, and then the next handler runs.
 * GetSearchPath, at Order 501, adds the search path to the same result.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetSearchSettingsHandler
{
    using global::Jalnotec.Core.Services;
    using global::Jalnotec.Catalog.Services.Results;
    using global::Jalnotec.Catalog.SystemSettings;
    using global::Jalnotec.Core.Interfaces.Data;
    using global::Jalnotec.Core.Interfaces.Dependency;
    using global::Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.Search;

    [DependencyName("GetSearchSettings")]
    public sealed class GetSearchSettings : HandlerBase<GetSettingsParameter, GetSearchSettingsResult>
    {
        /// <summary>
        /// Settings groups supplied by the constructor and read on each Execute call.
        /// </summary>
        private readonly AutocompleteSettings autocompleteSettings;
        private readonly SearchGeneralSettings searchGeneralSettings;
        private readonly BoostingSettings boostingSettings;

        public GetSearchSettings(
            AutocompleteSettings autocompleteSettings,
            SearchGeneralSettings searchGeneralSettings,
            BoostingSettings boostingSettings)
        {
            this.autocompleteSettings = autocompleteSettings;
            this.searchGeneralSettings = searchGeneralSettings;
            this.boostingSettings = boostingSettings;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override GetSearchSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetSearchSettingsResult result)
        {
            result.AutocompleteEnabled = this.autocompleteSettings.Enabled;
            // The history-enabled flag and the limit both come from the general search settings,
            // and the limit is passed through with no range check here.
            result.SearchHistoryEnabled = this.searchGeneralSettings.HistoryEnabled;
            result.SearchHistoryLimit = this.searchGeneralSettings.HistoryLimit;
            result.EnableBoostingByPurchaseHistory = this.boostingSettings.EnableBoostingByPurchaseHistory;
            result.AllowFilteringForPreviouslyPurchasedProducts = this.boostingSettings.AllowFilteringForPreviouslyPurchasedProducts;
            // The provider name is passed as text, so the client sees which search provider is
            // configured.
            result.SearchProvider = this.searchGeneralSettings.SearchProviderName;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
