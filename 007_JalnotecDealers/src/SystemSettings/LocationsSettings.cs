/*
 * Exposes the dealer locator's search settings as properties, each read by name through GetValue
 * with a built-in fallback value.
 */
namespace Jalnotec.Dealers.SystemSettings
{
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;

    /// <summary>
    /// The dealer locator's search: the radius and centre used when a request gives none, and its
    /// page size.
    /// </summary>
    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "Locations")]
    public class LocationsSettings : BaseSettingsGroup
    {
        /// <summary>
        /// A dealer search that gives a zero radius takes this value instead, per the note on
        /// GetDealerCollectionParameter; the fallback is 100.
        /// </summary>
        [SettingsField(DisplayName = "Search Radius", Description = "The distance within which dealers are found.", IsGlobal = false)]
        public virtual int SearchRadius => this.GetValue(100, "SearchRadius");

        /// <summary>
        /// Both default coordinates fall back to 0.0, so a request with zero latitude and longitude
        /// stays at 0.0 until these are configured.
        /// </summary>
        [SettingsField(DisplayName = "Default Latitude", IsGlobal = false)]
        public virtual double DefaultLatitude => this.GetValue(0.0, "DefaultLatitude");

        [SettingsField(DisplayName = "Default Longitude", IsGlobal = false)]
        public virtual double DefaultLongitude => this.GetValue(0.0, "DefaultLongitude");

        [SettingsField(DisplayName = "Page Size", IsGlobal = false)]
        public virtual int PageSize => this.GetValue(10, "PageSize");
    }
}
