/*
 * Defines the A/R aging settings group, placed third under AccountManagement. It holds a toggle to
 * display balances, the provider that supplies aging data and the labels for the aging groups.
 * Each property returns its stored value through GetValue with the default shown, and none of them
 * is global.
 */
namespace Jalnotec.Customers.SystemSettings
{
    using Jalnotec.Core.Plugins.Customer;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;
    using Jalnotec.Core.SystemSetting.Groups.Integration;


    [SettingsGroup(PrimaryGroupName = "AccountManagement", Label = "A/R Aging", SortOrder = 3)]
    public class AccountsReceivableSettings : BaseSettingsGroup
    {
        #region Public Properties

        [SettingsField(
            DisplayName = "Display A/R Balances",
            Description = "If Yes, display aging accounts receivable data on the Invoice History list page.",
            IsGlobal = false,
            SortOrder = 0)]
        [ToggleValues(TrueLabel = "Yes", FalseLabel = "No")]
        public virtual bool DisplayAccountsReceivableBalances => this.GetValue(false);

        /// <summary>
        /// SettingsFieldDependency ties this field to DisplayAccountsReceivableBalances being true.
        /// Its choices come from integration connectors for IAccountsReceivableProvider, and it
        /// defaults to Generic.
        /// </summary>
        [SettingsField(
            DisplayName = "A/R Provider",
            Description = "Select the appropriate provider to derive A/R Aging information for display.",
            IsGlobal = false,
            SortOrder = 1)]
        [SettingsFieldDependency(typeof(AccountsReceivableSettings), "DisplayAccountsReceivableBalances", "true", true)]
        [PossibleIntegrationConnectorValues(typeof(IAccountsReceivableProvider))]
        public virtual string AccountsReceivableProvider => this.GetValue("Generic");

        /// <summary>
        /// This is a formatted-text field with an empty default, also tied to the display toggle.
        /// </summary>
        [SettingsField(
            DisplayName = "Aging Group Labels",
            Description = "Enter the labels for each aging group needed such as Current, 0-30 Days, etc.",
            IsGlobal = false,
            SortOrder = 2,
            ControlType = Core.SystemSetting.SystemSettingControlType.FormattedText)]
        [SettingsFieldDependency(typeof(AccountsReceivableSettings), "DisplayAccountsReceivableBalances", "true", true)]
        public virtual string AgingGroupLabels => this.GetValue(string.Empty);

        #endregion
    }
}
