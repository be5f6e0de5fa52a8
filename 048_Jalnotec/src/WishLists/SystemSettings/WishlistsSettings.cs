/*
 * Defines the per-site Lists settings group, shown under SiteConfigurations. Each property passes
 * its default value to GetValue, and every field is marked IsGlobal = false. Two fields are
 * declared dependent on another field being true: list sharing on AllowMultiple, and lookback days
 * on ShowRecentlyPurchasedItemsList.
 */
namespace Jalnotec.WishLists.SystemSettings
{
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;

    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "Lists", Description = "", SortOrder = 14)]
    public class WishlistsSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Defaults to true. Per its description, it governs the choose-or-create prompt, list
        /// copying and the My Account lists summary page, and AllowListSharing depends on it.
        /// </summary>
        [SettingsField(DisplayName = "Allow Multiple Lists", Description = "If Yes, site will prompt users to choose a list or create a new one when adding to list, users will be able to copy lists, and page with summary of lists will be accessible within My Account.",  IsGlobal = false)]
        public virtual bool AllowMultiple => this.GetValue(true);

        /// <summary>
        /// Marked Obsolete, so code that reads it gets a compiler warning. It can still be read and
        /// defaults to false.
        /// </summary>
        [SettingsField(DisplayName = "Wishlists by Customer", Description = "Determines if wishlists are by customer bill to or by user.",  IsGlobal = false)]
        [System.Obsolete("Now lists are tied to users only")]
        public virtual bool ByCustomer => this.GetValue(false);

        /// <summary>
        /// The dependency attribute below ties this field to AllowMultiple having the value "true".
        /// Its own default is true.
        /// </summary>
        [SettingsField(DisplayName = "Allow List Sharing", Description = "If Yes, list owners will be able to send a copy of their list to others or invite them to view or edit the list.", IsGlobal = false)]
        [SettingsFieldDependency(typeof(WishlistsSettings), "AllowMultiple", "true")]
        public virtual bool AllowListSharing => this.GetValue(true);

        /// <summary>
        /// Defaults to 30. Unlike the lookback field, no MinValue is declared here.
        /// </summary>
        [SettingsField(DisplayName = "Products Per Page", Description = "The number of products to display per page on list details pages. This number can be set very high to avoid pagination but performance may suffer for large lists.", IsGlobal = false)]
        public virtual int ProductsPerPage => this.GetValue(30);

        [SettingsField(DisplayName = "Enable List Reminders", Description = "If Yes, customers will be able to schedule a recurring reminder to reorder the list.", IsGlobal = false)]
        public virtual bool EnableWishListReminders => this.GetValue(false);

        [SettingsField(DisplayName = "Show Recently Purchased Items List", Description = "If Yes, a system generated List with Recently Purchased Products will be available for users.", IsGlobal = false)]
        public virtual bool ShowRecentlyPurchasedItemsList => this.GetValue(false);

        /// <summary>
        /// Declares a minimum of 1 and a default of 15 days, and depends on
        /// ShowRecentlyPurchasedItemsList being "true".
        /// </summary>
        [SettingsField(DisplayName = "Recently Purchased Items Lookback Days", Description = "Determines how many days of data are retrieved for the recently purchased items list by default.", MinValue = 1, IsGlobal = false)]
        [SettingsFieldDependency(typeof(WishlistsSettings), "ShowRecentlyPurchasedItemsList", "true")]
        public virtual int RecentlyPurchasedItemsLookbackDays => this.GetValue(15);
    }
}
