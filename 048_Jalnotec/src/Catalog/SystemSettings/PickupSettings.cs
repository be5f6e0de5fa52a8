/*
 * Declares the pickup-location settings under the Shipping group, each read through GetValue with
 * a built-in value. They cover a default map center given as a latitude and longitude (both marked
 * obsolete), a page size and a search radius.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using System.Diagnostics.CodeAnalysis;

namespace Jalnotec.Catalog.SystemSettings
{
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Global")]
    [SuppressMessage("ReSharper", "UnusedMemberInSuper.Global")]
    [SettingsGroup(PrimaryGroupName = "Shipping", Label = "Pickup", Description = "", SortOrder = 5)]
    public class PickupSettings : BaseSettingsGroup
    {
        /// <summary>
        /// The obsolete coordinates still carry SettingsField attributes and GetValue calls, so
        /// they remain readable. Code that uses them gets a compiler warning, not an error.
        /// </summary>
        [System.Obsolete("Removed in favor of using the currently selected warehouse for the customer.")]
        [SettingsField(DisplayName = "Default Latitude", Description = "Default latitude used to display pickup locations on the map.", IsGlobal = false)]
        public virtual double DefaultLatitude => GetValue(44.9805206);

        [System.Obsolete("Removed in favor of using the currently selected warehouse for the customer.")]
        [SettingsField(DisplayName = "Default Longitude", Description = "Default longitude to display pickup locations on the map.", IsGlobal = false)]
        public virtual double DefaultLongitude => GetValue(-93.273896);

        [SettingsField(DisplayName = "Number of Warehouses Shown Per Page", Description = "Number of pickup locations to show per page.", IsGlobal = false)]
        public virtual int PageSize => GetValue(5);

        /// <summary>
        /// The radius is an int, so only whole numbers such as 50 can be stored.
        /// </summary>
        [SettingsField(DisplayName = "Search Radius", Description = "Radius in miles to look for pickup locations.", IsGlobal = false)]
        public virtual int SearchRadius => GetValue(50);
    }
}
