/*
 * Copies the autocomplete switch, and the search history switch and limit, from two injected
 * settings groups onto the result, then hands it to NextHandler. It reads nothing from the unit of
 * work and has no error path.
 */
namespace Jalnotec.Catalog.Services.Handlers
{
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Catalog.SystemSettings;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.Search;

    [DependencyName("GetSearchSettingsHandler")]
    public class GetSearchSettingsHandler : HandlerBase<GetSettingsParameter, GetSearchSettingsResult>
    {
        protected readonly AutocompleteSettings AutocompleteSettings;
        protected readonly SearchGeneralSettings SearchGeneralSettings;

        public GetSearchSettingsHandler(AutocompleteSettings autocompleteSettings, SearchGeneralSettings searchGeneralSettings)
        {
            this.AutocompleteSettings = autocompleteSettings;
            this.SearchGeneralSettings = searchGeneralSettings;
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
            // This value comes from AutocompleteSettings, while the two history values come from
            // SearchGeneralSettings.
            result.AutocompleteEnabled = this.AutocompleteSettings.Enabled;
            result.SearchHistoryEnabled = this.SearchGeneralSettings.HistoryEnabled;
            result.SearchHistoryLimit = this.SearchGeneralSettings.HistoryLimit;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
