/*
 * Declares PunchOut settings for handling incoming cXML order requests. They cover the fallback
 * product, which document fields are required or copied into custom order properties, whether
 * supplied prices are kept, how long documents are retained, and who is alerted on failure. Each
 * property reads its stored value through GetValue with a default, passing its own property name.
 */
namespace Jalnotec.Core.SystemSetting.Groups.OrderManagement
{
    [SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "PunchOut", Description = "", SortOrder = 16)]
    public class PunchoutSettings : BaseSettingsGroup
    {
        /// <summary>
        /// The default is the literal text NotOnFileProductName, matching the property name. The
        /// description treats it as a product number, and nothing here validates that.
        /// </summary>
        [SettingsField(DisplayName = "PunchOut Default Product", Description = "Default product for products not found in a PunchOut order request. This setting assumes that the value entered is a valid product number.", IsGlobal = false)]
        public virtual string NotOnFileProductName => GetValue("NotOnFileProductName", nameof(NotOnFileProductName));

        /// <summary>
        /// The three MultipleValue fields in this group all default to an empty string.
        /// </summary>
        [SettingsField(DisplayName = "Order Custom Property Fields", Description = "Enter a list of fields from the cXML document that you wish to have saved as custom order properties.", ControlType = SystemSettingControlType.MultipleValue, IsGlobal = false)]
        public virtual string OrderCustomPropertyFields => GetValue(string.Empty, nameof(OrderCustomPropertyFields));

        [SettingsField(DisplayName = "Order Required Fields", Description = "Enter a list of fields from the cXML document that are required to be in the document in order to save and submit the order.", ControlType = SystemSettingControlType.MultipleValue, IsGlobal = false)]
        public virtual string OrderRequiredFields => GetValue(string.Empty, nameof(OrderRequiredFields));

        /// <summary>
        /// Defaults to No, which the description says means pricing is recalculated.
        /// </summary>
        [SettingsField(DisplayName = "Accept Pricing as Provided", Description = "If Yes, the prices provided by the cXML document will be used even if they do not match current pricing. If No, the system will recalculate pricing and ignore the price provided in the cXML document.", ControlType = SystemSettingControlType.Toggle, IsGlobal = false)]
        public virtual bool DefaultAcceptPriceProvided => GetValue(false, nameof(DefaultAcceptPriceProvided));

        /// <summary>
        /// The only global field in this group; it defaults to 30 days, with 1 as the declared
        /// minimum.
        /// </summary>
        [SettingsField(DisplayName = "PunchOut Order Retention Days", Description = "Enter the number of days to retain the cXML document information in the system.", ControlType = SystemSettingControlType.Integer, IsGlobal = true, MinValue = 1)]
        public virtual int OrderRetentionDays => GetValue(30, nameof(OrderRetentionDays));

        [SettingsField(DisplayName = "Failed Order Email", Description = "Enter a list of email addresses to be alerted when a punchOut order request fails.", ControlType = SystemSettingControlType.MultipleValue, IsGlobal = false)]
        public virtual string FailedOrderEmail => GetValue(string.Empty, nameof(FailedOrderEmail));
    }
}
