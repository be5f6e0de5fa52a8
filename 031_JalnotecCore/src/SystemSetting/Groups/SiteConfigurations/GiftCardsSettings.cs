/*
 * Declares a one-field gift card settings group. Its flag is restricted to two roles and reads
 * false when unset, so gift card transactions are created by default.
 */
namespace Jalnotec.Core.SystemSetting.Groups.SiteConfigurations
{
    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "Gift Cards", Description = "", SortOrder = 3)]
    public class GiftCardsSettings : BaseSettingsGroup
    {
        [SettingsField(
            DisplayName = "Ignore Gift Card Transactions",
            Description = "If Yes, gift card transactions will not be created.",
            IsGlobal = false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool IgnoreTransactions
        {
            get { return GetValue<bool>(false, "IgnoreTransactions"); }
        }
    }
}
