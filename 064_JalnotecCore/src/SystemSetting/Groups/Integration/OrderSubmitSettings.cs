/*
 * Declares the Integration "Order Submit" settings. They decide whether orders go to the ERP,
 * whether credit card transactions are included, whether a real-time job replaces the scheduled
 * one, and which real-time service performs the submit. All four fields require the
 * BRARETIA_System or BRARETIA_Implementer role. The service choices come from
 * IRealTimeOrderSubmitService implementations filtered by integration connector and depend on
 * UseRealTimeOrderSubmit.
 */
using Jalnotec.Core.Plugins.Cart;

namespace Jalnotec.Core.SystemSetting.Groups.Integration
{
    [SettingsGroup(PrimaryGroupName = "Integration", Label = "Order Submit", SortOrder = 3)]
    public class OrderSubmitSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Neither this field nor SubmitAllPaymentInfo sets IsGlobal on its attribute, while the
        /// last two fields set it to false. True is handed to GetValue.
        /// </summary>
        [SettingsField(DisplayName = "Submit Orders to ERP", Description = "If Yes, orders are submitted to the ERP by the integration service. If No, orders will not be submitted via integration.", SortOrder = 0)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool ErpSubmitOrders
        {
            get { return this.GetValue(true, "ErpSubmitOrders"); }
        }

        /// <summary>
        /// ControlType Toggle is set explicitly here, and this is the only field in the group to do
        /// so.
        /// </summary>
        [SettingsField(DisplayName = "Submit CC Transactions With Order Submit", Description = "If True, will include a data table of all CreditCardTransactions for an order when sending the dataset to WIS for order submit.", ControlType = SystemSettingControlType.Toggle, SortOrder = 1)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool SubmitAllPaymentInfo
        {
            get { return this.GetValue(false, "SubmitAllPaymentInfo"); }
        }

        [SettingsField(DisplayName = "Real Time Order Submit", Description = "If On, the use of Real Time Order Submit is enabled. A realtime job will be used for integration order submit, otherwise scheduled job for integration order submit will be used.", IsGlobal = false, SortOrder = 2)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool UseRealTimeOrderSubmit
        {
            get { return this.GetValue(false, "UseRealTimeOrderSubmit"); }
        }

        /// <summary>
        /// Depends on UseRealTimeOrderSubmit with the value true and the flag true, and Generic is
        /// handed to GetValue.
        /// </summary>
        [SettingsField(DisplayName = "Order Submit Service", Description = "Select the appropriate integration service to submit orders. Generic uses a real-time WIS job running on the WIS as an integration processor.", IsGlobal = false, SortOrder = 3)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        [PossibleIntegrationConnectorValues(typeof(IRealTimeOrderSubmitService))]
        [SettingsFieldDependency(typeof(OrderSubmitSettings), "UseRealTimeOrderSubmit", "true", true)]
        public virtual string RealTimeOrderSubmitService
        {
            get { return this.GetValue("Generic", "RealTimeOrderSubmitService"); }
        }
    }
}
