/*
 * Declares the budgets and order-approval settings group: five boolean getters, each keyed by its
 * own property name. Three of them carry SettingsFieldDependency on BudgetManagementEnabled with
 * the value "true", which ties the budget-source and cost-code options to that field.
 */
namespace Jalnotec.Core.SystemSetting.Groups.OrderManagement
{
    [SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "Budgets & Order Approval", Description = "", SortOrder = 1)]
    public class BudgetsAndOrderApprovalSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Reads false when unset, so budgets start disabled. The three dependent fields below name
        /// this property as a plain string, so renaming it means updating those attribute arguments
        /// as well.
        /// </summary>
        [SettingsField(
            DisplayName = "Budget Management",
            Description = "If On, budgets are enabled on the website and the Budget Management section of My Account will display for appropriate users.",
            IsGlobal = false
        )]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool BudgetManagementEnabled
        {
            get { return GetValue(false, "BudgetManagementEnabled"); }
        }

        /// <summary>
        /// Depends on BudgetManagementEnabled equalling "true". GetValue is given true, so once
        /// budgets are on, only online orders count toward them until this is turned off.
        /// </summary>
        [SettingsField(
            DisplayName = "Budgets From Online Orders Only",
            Description =
                "If Yes, budgets will only be calculated from online orders. If No, orders from the ERP will also apply to budgets.",
            IsGlobal = false
        )]
        [SettingsFieldDependency(typeof(BudgetsAndOrderApprovalSettings), "BudgetManagementEnabled", "true", true)]
        public virtual bool BudgetsFromOnlineOnly
        {
            get { return GetValue(true, "BudgetsFromOnlineOnly"); }
        }

        /// <summary>
        /// Reads false when unset, so cost codes stay hidden even after budgets are enabled.
        /// </summary>
        [SettingsField(
            DisplayName = "Show Cost Codes",
            Description = "If Yes, cost codes will be displayed and available for use on the website.",
            IsGlobal = false
        )]
        [SettingsFieldDependency(typeof(BudgetsAndOrderApprovalSettings), "BudgetManagementEnabled", "true", true)]
        public virtual bool ShowCostCode
        {
            get { return GetValue(false, "ShowCostCode"); }
        }

        /// <summary>
        /// Shares ShowCostCode's dependency but is a separate flag. Both read false when unset, so
        /// cost codes are neither shown nor editable by default.
        /// </summary>
        [SettingsField(
            DisplayName = "Cost Code Editing",
            Description = "If On, cost codes will be editable.",
            IsGlobal = false
        )]
        [SettingsFieldDependency(typeof(BudgetsAndOrderApprovalSettings), "BudgetManagementEnabled", "true", true)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool AllowCostCodeEdit
        {
            get { return GetValue(false, "AllowCostCodeEdit"); }
        }
        
        /// <summary>
        /// Carries no dependency on BudgetManagementEnabled, so repricing on approval follows this
        /// flag alone. It reads true when unset.
        /// </summary>
        [SettingsField(
            DisplayName = "Update Pricing on Approval",
            Description = "If Yes, update order line pricing when an order is approved.",
            IsGlobal = false
        )]
        public virtual bool UpdatePricingOnApproval
        {
            get { return GetValue(true, "UpdatePricingOnApproval"); }
        }
    }
}
