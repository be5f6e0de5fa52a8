/*
 * Groups one FieldValidationDto per address and contact field of a customer, fifteen in all, so
 * the rule for any single field is read by its property. No rule is built here: every property
 * stays null until a caller sets it, so readers must allow for a missing rule.
 */
namespace Jalnotec.Customers.Services.Dtos
{
    /// <summary>
    /// How each address field of a bill-to or ship-to is to be validated.
    /// </summary>
    public class CustomerValidationDto
    {
        public FieldValidationDto Address1 { get; set; }

        public FieldValidationDto Address2 { get; set; }

        public FieldValidationDto Address3 { get; set; }

        public FieldValidationDto Address4 { get; set; }

        public FieldValidationDto Attention { get; set; }

        public FieldValidationDto City { get; set; }

        public FieldValidationDto CompanyName { get; set; }

        public FieldValidationDto Country { get; set; }

        public FieldValidationDto Email { get; set; }

        public FieldValidationDto Fax { get; set; }

        public FieldValidationDto FirstName { get; set; }

        public FieldValidationDto LastName { get; set; }

        public FieldValidationDto Phone { get; set; }

        public FieldValidationDto PostalCode { get; set; }

        public FieldValidationDto State { get; set; }
    }
}
