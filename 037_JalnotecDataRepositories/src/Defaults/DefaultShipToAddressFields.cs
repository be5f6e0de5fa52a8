/*
 * Supplies the default ship-to address field definitions as static properties, each building a new
 * ShipToAddressField with a label, field name, optional length limit and required, visible and
 * system flags. Each property body runs on every read, so callers get an independent instance they
 * may edit or persist. Every value here equals the matching DefaultBillToAddressFields entry, so a
 * change to one default needs the same change in the other class to keep the two in step.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Defaults
{
    /// <summary>
    /// Fifteen fields. Address1, Country and City are the system fields, and State alone is hidden.
    /// </summary>
    public class DefaultShipToAddressFields
    {
        /// <summary>
        /// CompanyName is required. Together with Address1, Country, City, PostalCode and Phone it
        /// forms the set of six required fields, and the rest are optional.
        /// </summary>
        public static ShipToAddressField CompanyName => new ShipToAddressField
        {
            DisplayName = "Company Name",
            FieldName = "CompanyName",
            MaxFieldLength = 40,
            IsRequired = true,
            IsVisible = true,
            IsSystemField = false,
            IsMaxFieldLengthRequired = true
        };

        /// <summary>
        /// FirstName and LastName each allow 30 characters and are optional, even though
        /// CompanyName is required.
        /// </summary>
        public static ShipToAddressField FirstName => new ShipToAddressField
        {
            DisplayName = "First Name",
            FieldName = "FirstName",
            MaxFieldLength = 30,
            IsRequired = false,
            IsVisible = true,
            IsSystemField = false,
            IsMaxFieldLengthRequired = true
        };

        public static ShipToAddressField LastName => new ShipToAddressField
        {
            DisplayName = "Last Name",
            FieldName = "LastName",
            MaxFieldLength = 30,
            IsRequired = false,
            IsVisible = true,
            IsSystemField = false,
            IsMaxFieldLengthRequired = true
        };

        /// <summary>
        /// Attention has a 50-character limit, the same as Email and the largest in the set.
        /// </summary>
        public static ShipToAddressField Attention => new ShipToAddressField
        {
            DisplayName = "Attention",
            FieldName = "Attention",
            MaxFieldLength = 50,
            IsRequired = false,
            IsVisible = true,
            IsSystemField = false,
            IsMaxFieldLengthRequired = true
        };

        /// <summary>
        /// Address1 is required and a system field. The three later address lines keep its
        /// 40-character limit but drop both flags.
        /// </summary>
        public static ShipToAddressField Address1 => new ShipToAddressField
        {
            DisplayName = "Address 1",
            FieldName = "Address1",
            MaxFieldLength = 40,
            IsRequired = true,
            IsVisible = true,
            IsSystemField = true,
            IsMaxFieldLengthRequired = true
        };

        public static ShipToAddressField Address2 => new ShipToAddressField
        {
            DisplayName = "Address 2",
            FieldName = "Address2",
            MaxFieldLength = 40,
            IsRequired = false,
            IsVisible = true,
            IsSystemField = false,
            IsMaxFieldLengthRequired = true
        };

        public static ShipToAddressField Address3 => new ShipToAddressField
        {
            DisplayName = "Address 3",
            FieldName = "Address3",
            MaxFieldLength = 40,
            IsRequired = false,
            IsVisible = true,
            IsSystemField = false,
            IsMaxFieldLengthRequired = true
        };

        public static ShipToAddressField Address4 => new ShipToAddressField
        {
            DisplayName = "Address 4",
            FieldName = "Address4",
            MaxFieldLength = 40,
            IsRequired = false,
            IsVisible = true,
            IsSystemField = false,
            IsMaxFieldLengthRequired = true
        };

        /// <summary>
        /// Country has no length limit and IsMaxFieldLengthRequired false, a pairing shared only
        /// with State. All other fields carry a number and the flag set to true.
        /// </summary>
        public static ShipToAddressField Country => new ShipToAddressField
        {
            DisplayName = "Country",
            FieldName = "Country",
            MaxFieldLength = null,
            IsRequired = true,
            IsVisible = true,
            IsSystemField = true,
            IsMaxFieldLengthRequired = false
        };

        /// <summary>
        /// State is optional and not visible by default, the only field here with IsVisible false.
        /// </summary>
        public static ShipToAddressField State => new ShipToAddressField
        {
            DisplayName = "State",
            FieldName = "State",
            MaxFieldLength = null,
            IsRequired = false,
            IsVisible = false,
            IsSystemField = false,
            IsMaxFieldLengthRequired = false
        };

        /// <summary>
        /// City is required and a system field with a 30-character limit.
        /// </summary>
        public static ShipToAddressField City => new ShipToAddressField
        {
            DisplayName = "City",
            FieldName = "City",
            MaxFieldLength = 30,
            IsRequired = true,
            IsVisible = true,
            IsSystemField = true,
            IsMaxFieldLengthRequired = true
        };

        /// <summary>
        /// PostalCode is required and limited to 10 characters, the smallest limit defined.
        /// </summary>
        public static ShipToAddressField PostalCode => new ShipToAddressField
        {
            DisplayName = "Postal Code",
            FieldName = "PostalCode",
            MaxFieldLength = 10,
            IsRequired = true,
            IsVisible = true,
            IsSystemField = false,
            IsMaxFieldLengthRequired = true
        };

        /// <summary>
        /// Phone is required at 20 characters. Fax has the same limit but is optional.
        /// </summary>
        public static ShipToAddressField Phone => new ShipToAddressField
        {
            DisplayName = "Phone",
            FieldName = "Phone",
            MaxFieldLength = 20,
            IsRequired = true,
            IsVisible = true,
            IsSystemField = false,
            IsMaxFieldLengthRequired = true
        };

        public static ShipToAddressField Email => new ShipToAddressField
        {
            DisplayName = "Email",
            FieldName = "Email",
            MaxFieldLength = 50,
            IsRequired = false,
            IsVisible = true,
            IsSystemField = false,
            IsMaxFieldLengthRequired = true
        };

        public static ShipToAddressField Fax => new ShipToAddressField
        {
            DisplayName = "Fax",
            FieldName = "Fax",
            MaxFieldLength = 20,
            IsRequired = false,
            IsVisible = true,
            IsSystemField = false,
            IsMaxFieldLengthRequired = true
        };
    }
}
