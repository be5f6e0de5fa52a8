/*
 * Declares the Integration settings group for ERP order submission. It holds three read-only
 * boolean properties. Each property calls GetValue with a literal default and a key equal to its
 * own property name, so a stored value under that key overrides the literal.
 */
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Core.SystemSetting.Groups.Integration
{
    [SettingsGroup(PrimaryGroupName = "Integration", Label = "Order Submit", SortOrder = 3)]
    public class OrderSubmitSettings : BaseSettingsGroup
    {
        /// <summary>
        /// ErpSubmitOrders is the only property in this group whose GetValue call passes true.
        /// Integration submission therefore stays on unless a stored value turns it off.
        /// </summary>
        [SettingsField(
            DisplayName = "Submit Orders to ERP",
            Description = "If Yes, orders are submitted to the ERP by the integration service. If No, orders will not be submitted via integration.")]
        public virtual bool ErpSubmitOrders
        {
            get { return GetValue(true, "ErpSubmitOrders"); }
        }

        /// <summary>
        /// Shown as a toggle and restricted to the two listed roles. It reads false when unset, so
        /// the credit card transaction table is left out of the submit dataset until someone in
        /// those roles turns it on.
        /// </summary>
        [SettingsField(
            DisplayName = "Submit CC Transactions With Order Submit",
            Description = "If True, will include a data table of all CreditCardTransactions for an order when sending the dataset to WIS for order submit.",
            ControlType = SystemSettingControlType.Toggle)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool SubmitAllPaymentInfo
        {
            get { return GetValue(false, "SubmitAllPaymentInfo"); }
        }

        /// <summary>
        /// Declares IsGlobal = false, unlike the other two fields here, which leave IsGlobal unset.
        /// It carries the same two-role restriction and reads false when unset, which leaves the
        /// scheduled job in use.
        /// </summary>
        [SettingsField(
            DisplayName = "Real Time Order Submit",
            Description = "If On, the use of Real Time Order Submit is enabled. A realtime job will be used for integration order submit, otherwise scheduled job for integration order submit will be used.",
            IsGlobal = false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool UseRealTimeOrderSubmit
        {
            get { return GetValue(false, "UseRealTimeOrderSubmit"); }
        }
    }
}
