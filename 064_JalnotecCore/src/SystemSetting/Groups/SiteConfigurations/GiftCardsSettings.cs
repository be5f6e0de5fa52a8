/*
 * Holds one switch that, per its description, stops gift card transactions from being created.
 */
namespace Jalnotec.Core.SystemSetting.Groups.SiteConfigurations
{
    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "Gift Cards", Description = "", SortOrder = 3)]
    public class GiftCardsSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Two roles are listed for editing, and the fallback false keeps transactions being
        /// created.
        /// </summary>
        [SettingsField(DisplayName = "Ignore Gift Card Transactions", Description = "If Yes, gift card transactions will not be created.", IsGlobal = false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool IgnoreTransactions => GetValue(false);
    }
}
