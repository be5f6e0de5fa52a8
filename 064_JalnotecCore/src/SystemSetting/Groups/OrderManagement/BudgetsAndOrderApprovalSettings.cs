/*
 * Declares the budgets and order approval settings group under OrderManagement with SortOrder 2.
 * BudgetManagementEnabled is the field the others hang on: four of the remaining five declare a
 * dependency on it having the value "true". UpdatePricingOnApproval is the only field with no
 * dependency. Each getter reads through the inherited GetValue with the default shown.
 */
using Jalnotec.Common.Data;

namespace Jalnotec.Core.SystemSetting.Groups.OrderManagement
{
    [SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "Budgets & Order Approval", Description = "", SortOrder = 2)]
    public class BudgetsAndOrderApprovalSettings : BaseSettingsGroup
    {
        /// <summary>
        /// ToggleValues labels this boolean On/Off, while most of the other boolean descriptions
        /// use Yes/No wording. Its default of false is not the "true" value that the four
        /// dependencies name.
        /// </summary>
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        [SettingsField(IsGlobal = false, DisplayName = "Budget Management", Description = "If On, budgets are enabled on the website and the Budget Management section of My Account will display for appropriate users.")]
        public virtual bool BudgetManagementEnabled
        {
            get { return this.GetValue<bool>(false); }
        }

        /// <summary>
        /// After budgets are switched on, the defaults of the dependent fields are online-only
        /// budget calculation (true), cost codes hidden and not editable (false), and monthly
        /// carry-over on (true).
        /// </summary>
        [SettingsField(IsGlobal = false, DisplayName = "Budgets From Online Orders Only", Description = "If Yes, budgets will only be calculated from online orders. If No, orders from the ERP will also apply to budgets.")]
        [SettingsFieldDependency(typeof(BudgetsAndOrderApprovalSettings), "BudgetManagementEnabled", "true", true)]
        public virtual bool BudgetsFromOnlineOnly
        {
            get { return this.GetValue<bool>(true); }
        }

        [SettingsField(IsGlobal = false, DisplayName = "Show Cost Codes", Description = "If Yes, cost codes will be displayed and available for use on the website.")]
        [SettingsFieldDependency(typeof(BudgetsAndOrderApprovalSettings), "BudgetManagementEnabled", "true", true)]
        public virtual bool ShowCostCode
        {
            get { return this.GetValue<bool>(false); }
        }

        /// <summary>
        /// This field uses the On/Off toggle labels and also depends on BudgetManagementEnabled.
        /// Because it is separate from ShowCostCode, display and editing of cost codes are set
        /// independently.
        /// </summary>
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        [SettingsField(IsGlobal = false, DisplayName = "Cost Code Editing", Description = "If On, cost codes will be editable.")]
        [SettingsFieldDependency(typeof(BudgetsAndOrderApprovalSettings), "BudgetManagementEnabled", "true", true)]
        public virtual bool AllowCostCodeEdit
        {
            get { return this.GetValue<bool>(false); }
        }

        [SettingsField(IsGlobal = false, DisplayName = "Carry Over Unused Monthly Balances", Description = "Allows websites with Budget Management to carry over unused balances.")]
        [SettingsFieldDependency(typeof(BudgetsAndOrderApprovalSettings), "BudgetManagementEnabled", "true", true)]
        public virtual bool CarryOverUnusedMonthlyBalances
        {
            get { return this.GetValue<bool>(true); }
        }

        /// <summary>
        /// This field has no SettingsFieldDependency, so its default of true stands whether or not
        /// budgets are enabled.
        /// </summary>
        [SettingsField(IsGlobal = false, DisplayName = "Update Pricing on Approval", Description = "If Yes, update order line pricing when an order is approved.")]
        public virtual bool UpdatePricingOnApproval
        {
            get { return this.GetValue<bool>(true); }
        }
    }
}
