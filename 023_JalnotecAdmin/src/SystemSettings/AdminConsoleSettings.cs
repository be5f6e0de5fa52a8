/*
 * Declares the Admin Console settings group under OrderManagement. Each setting reads its stored
 * value by key through GetValue and falls back to the default given in the call.
 */
namespace Jalnotec.Admin.SystemSettings
{
	using Jalnotec.Core.SystemSetting;
	using Jalnotec.Core.SystemSetting.Groups;

	[SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "Admin Console", Description = "", SortOrder = 1)]
	public class AdminConsoleSettings : BaseSettingsGroup
	{
		/// <summary>
		/// Defaults to None when unset. Values are limited to CreditCardOrderCancelLogicType
		/// members, and editing is restricted to BRARETIA_System and BRARETIA_Implementer.
		/// </summary>
		[SettingsField(DisplayName = "Credit Card Cancel Logic", Description = "Determines logic when canceling a credit card order from the Admin Console. If set to cancel, a cancel authorization will be processed for the credit card transaction. If set to refund, a sale refund will be processed.", IsGlobal = false)]
		[PossibleValuesForEnum(typeof(CreditCardOrderCancelLogicType))]
		[SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
		public virtual CreditCardOrderCancelLogicType CreditCardOrderCancelLogic => this.GetValue(CreditCardOrderCancelLogicType.None, "CreditCardOrderCancelLogic");

		/// <summary>
		/// A multi-select stored as one string, empty by default. Only BRARETIA_System and
		/// BRARETIA_Implementer may edit it.
		/// </summary>
		[SettingsField(DisplayName = "Cancellable Order Statuses", Description = "Order statuses that will enable the cancel order option within the Admin Console Cart and Order History pages.", ControlType = SystemSettingControlType.MultiSelect, IsGlobal = false)]
		[SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
		public virtual string CancellableOrderStatuses => this.GetValue(string.Empty, "CancellableOrderStatuses");

		/// <summary>
		/// Also a multi-select string with an empty default, but unlike the setting above it has no
		/// role restriction attribute.
		/// </summary>
		[SettingsField(DisplayName = "Revertable Order Statuses", Description = "Order statuses that will enable the revert to saved order option within the Admin Console Cart History page.", ControlType = SystemSettingControlType.MultiSelect, IsGlobal = false)]
		public virtual string RevertableOrderStatuses => this.GetValue(string.Empty, "RevertableOrderStatuses");

		/// <summary>
		/// Defaults to true when unset, so credits stay limited to the order amount unless this is
		/// turned off. It is the only setting in this group marked global.
		/// </summary>
		[SettingsField(DisplayName = "Limit Credit Transactions", Description = "If yes, credit transactions initiated from the admin console will be limited to the order amount.", IsGlobal = true)]
		public virtual bool LimitCreditTransactions => this.GetValue(true, "LimitCreditTransactions");
	}
}
