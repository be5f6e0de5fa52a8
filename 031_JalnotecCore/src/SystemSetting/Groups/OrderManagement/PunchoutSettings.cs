/*
 * Declares the PunchOut settings group for cXML order requests: string, boolean and integer
 * getters, each reading a value under a key that matches its property name. Three string fields
 * use the MultipleValue control. OrderRetentionDays is the only field here marked global, and it
 * declares MinValue 1.
 */
namespace Jalnotec.Core.SystemSetting.Groups.OrderManagement
{
    [SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "Punchout", Description = "", SortOrder = 12)]
    public class PunchoutSettings : BaseSettingsGroup
    {
        [SettingsField(
            DisplayName = "PunchOut Default Product",
            Description = "Default product for products not found in a PunchOut order request. This setting assumes that the value entered is a valid product number.",
            IsGlobal = false
        )]
        public virtual string NotOnFileProductName
        {
            // GetValue receives the literal "NotOnFileProductName" both as its first argument and
            // as its key. When nothing is stored, the property therefore returns that text rather
            // than an empty string, and the getter does not check it against any product.
            get { return GetValue<string>("NotOnFileProductName", "NotOnFileProductName"); }            
        }

        [SettingsField(
            DisplayName = "Order Custom Property Fields",
            Description = "Enter a list of fields from the cXML document that you wish to have saved as custom order properties.",
            ControlType = SystemSettingControlType.MultipleValue,
            IsGlobal = false
        )]
        public virtual string OrderCustomPropertyFields
        {
            // Returns string.Empty when unset. Although the field uses the MultipleValue control,
            // the getter returns one raw string and does not split it into separate field names.
            get { return GetValue(string.Empty, "OrderCustomPropertyFields"); }            
        }

        [SettingsField(
            DisplayName = "Order Required Fields",
            Description = "Enter a list of fields from the cXML document that are required to be in the document in order to save and submit the order.",
            ControlType = SystemSettingControlType.MultipleValue,
            IsGlobal = false
        )]
        public virtual string OrderRequiredFields
        {
            // Same shape as OrderCustomPropertyFields: one unsplit string, empty when nothing is
            // stored.
            get { return GetValue(string.Empty, "OrderRequiredFields"); }            
        }

        [SettingsField(
            DisplayName = "Accept Pricing as Provided",
            Description = "Answer YES if you want the system to recalculate pricing and ignore the price provided in the cXML document.",
            ControlType = SystemSettingControlType.Toggle,
            IsGlobal = false
        )]
        public virtual bool DefaultAcceptPriceProvided
        {
            // Shown as a toggle; reads false when unset.
            get { return GetValue(false, "DefaultAcceptPriceProvided"); }            
        }

        /// <summary>
        /// Global, integer-controlled, and declared with MinValue 1. It returns 30 when nothing is
        /// stored.
        /// </summary>
        [SettingsField(
            DisplayName = "PunchOut Order Retention Days",
            Description = "Enter the number of days to retain the cXML document information in the system.",
            ControlType = SystemSettingControlType.Integer,
            IsGlobal = true,
            MinValue = 1
        )]
        public virtual int OrderRetentionDays
        {
            get { return GetValue(30, "OrderRetentionDays"); }            
        }

        [SettingsField(
            DisplayName = "Failed Order Email",
            Description = "Enter a list of email addresses to be alerted when a punchout order request fails.",
            ControlType = SystemSettingControlType.MultipleValue,
            IsGlobal = false
        )]
        public virtual string FailedOrderEmail
        {
            // Returns string.Empty when unset, so no alert addresses come from this getter. Any
            // configured addresses arrive as a single unsplit string.
            get { return GetValue(string.Empty, "FailedOrderEmail"); }            
        }
    }
}
