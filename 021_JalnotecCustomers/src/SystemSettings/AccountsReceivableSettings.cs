/*
 * Declares the A/R Aging settings group under AccountManagement. It holds a toggle for showing
 * aging receivables data on the Invoice History list, plus a provider name and aging group labels.
 * The provider and the labels are declared as dependent on that toggle being "true". Each property
 * reads its value through the base group's GetValue, passing a fallback value and the property's
 * own name as the key.
 */
using Jalnotec.Core.Plugins.Customer;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Core.SystemSetting.Groups.Integration;

namespace Jalnotec.Customers.SystemSettings
{
    /// <summary>
    /// Sort order 3 places this group after groups with lower numbers under the same primary group,
    /// such as Address Requirements at 1.
    /// </summary>
    [SettingsGroup(
        PrimaryGroupName = "AccountManagement", 
        Label = "A/R Aging", 
        SortOrder = 3)]
    public class AccountsReceivableSettings : BaseSettingsGroup
    {
        [SettingsField(
            DisplayName = "Display A/R Balances",
            Description = "If Yes, display aging accounts receivable data on the Invoice History list page.",
            IsGlobal = false,
            SortOrder = 0)]
        [ToggleValues(
            TrueLabel = "Yes",
            FalseLabel = "No")]
        public virtual bool DisplayAccountsReceivableBalances => this.GetValue(false, "DisplayAccountsReceivableBalances");

        /// <summary>
        /// The choices offered come from integration connectors of IAccountsReceivableProvider, and
        /// "Generic" is the fallback passed to GetValue.
        /// </summary>
        [SettingsField(
            DisplayName = "A/R Provider",
            Description = "Select the appropriate provider to derive A/R Aging information for display.",
            IsGlobal = false,
            SortOrder = 1)]
        [SettingsFieldDependency(
            typeof(AccountsReceivableSettings),
            nameof(DisplayAccountsReceivableBalances),
            "true")]
        [PossibleIntegrationConnectorValues(
            typeof(IAccountsReceivableProvider))]
        public virtual string AccountsReceivableProvider => GetValue("Generic", "AccountsReceivableProvider");

        /// <summary>
        /// Shown as an edit box and held as one string, with an empty string passed as the
        /// fallback.
        /// </summary>
        [SettingsField(
            DisplayName = "Aging Group Labels",
            Description = "Enter the labels for each aging group needed such as Current, 0-30 Days, etc.",
            IsGlobal = false,
            ControlType = SystemSettingControlType.EditBox,
            SortOrder = 2)]
        [SettingsFieldDependency(
            typeof(AccountsReceivableSettings),
            nameof(DisplayAccountsReceivableBalances),
            "true")]
        public virtual string AgingGroupLabels => GetValue(string.Empty, "AgingGroupLabels");
    }
}
