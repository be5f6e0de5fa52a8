/*
 * Supplies the default bill-to address field definitions, one static property per field, each
 * returning a newly built BillToAddressField with a display label, a field name, an optional
 * maximum length and required, visible and system flags. Because every property is
 * expression-bodied, each read builds a fresh object. A caller can therefore change or save the
 * returned instance without affecting what the next read returns. The values match
 * DefaultShipToAddressFields field for field.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Defaults
{
    /// <summary>
    /// Fifteen fields are defined. Address1, Country and City are the only ones marked as system
    /// fields, and State is the only one that is not visible.
    /// </summary>
    public class DefaultBillToAddressFields
    {
        /// <summary>
        /// Six fields are required here: CompanyName, Address1, Country, City, PostalCode and
        /// Phone. Every other field is optional.
        /// </summary>
        public static BillToAddressField CompanyName => new BillToAddressField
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
        /// DisplayName is the spaced label and FieldName the unspaced identifier, for example
        /// "First Name" against "FirstName".
        /// </summary>
        public static BillToAddressField FirstName => new BillToAddressField
        {
            DisplayName = "First Name",
            FieldName = "FirstName",
            MaxFieldLength = 30,
            IsRequired = false,
            IsVisible = true,
            IsSystemField = false,
            IsMaxFieldLengthRequired = true
        };

        public static BillToAddressField LastName => new BillToAddressField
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
        /// Attention allows 50 characters, more than the 30 allowed for each name field.
        /// </summary>
        public static BillToAddressField Attention => new BillToAddressField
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
        /// Address1 is both required and a system field. Address2 to Address4 share its
        /// 40-character limit but are optional and are not system fields.
        /// </summary>
        public static BillToAddressField Address1 => new BillToAddressField
        {
            DisplayName = "Address 1",
            FieldName = "Address1",
            MaxFieldLength = 40,
            IsRequired = true,
            IsVisible = true,
            IsSystemField = true,
            IsMaxFieldLengthRequired = true
        };

        public static BillToAddressField Address2 => new BillToAddressField
        {
            DisplayName = "Address 2",
            FieldName = "Address2",
            MaxFieldLength = 40,
            IsRequired = false,
            IsVisible = true,
            IsSystemField = false,
            IsMaxFieldLengthRequired = true
        };

        public static BillToAddressField Address3 => new BillToAddressField
        {
            DisplayName = "Address 3",
            FieldName = "Address3",
            MaxFieldLength = 40,
            IsRequired = false,
            IsVisible = true,
            IsSystemField = false,
            IsMaxFieldLengthRequired = true
        };

        public static BillToAddressField Address4 => new BillToAddressField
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
        /// Country sets no maximum length and turns IsMaxFieldLengthRequired off to match, the same
        /// pairing that State uses. Every other field sets both a length and the flag.
        /// </summary>
        public static BillToAddressField Country => new BillToAddressField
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
        /// State is optional and has IsVisible false, so it is the one field that starts hidden.
        /// </summary>
        public static BillToAddressField State => new BillToAddressField
        {
            DisplayName = "State",
            FieldName = "State",
            MaxFieldLength = null,
            IsRequired = false,
            IsVisible = false,
            IsSystemField = false,
            IsMaxFieldLengthRequired = false
        };

        public static BillToAddressField City => new BillToAddressField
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
        /// PostalCode is required and capped at 10 characters, the shortest limit in the set.
        /// </summary>
        public static BillToAddressField PostalCode => new BillToAddressField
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
        /// Phone and Fax both allow 20 characters, but only Phone is required.
        /// </summary>
        public static BillToAddressField Phone => new BillToAddressField
        {
            DisplayName = "Phone",
            FieldName = "Phone",
            MaxFieldLength = 20,
            IsRequired = true,
            IsVisible = true,
            IsSystemField = false,
            IsMaxFieldLengthRequired = true
        };

        public static BillToAddressField Email => new BillToAddressField
        {
            DisplayName = "Email",
            FieldName = "Email",
            MaxFieldLength = 50,
            IsRequired = false,
            IsVisible = true,
            IsSystemField = false,
            IsMaxFieldLengthRequired = true
        };

        public static BillToAddressField Fax => new BillToAddressField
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
