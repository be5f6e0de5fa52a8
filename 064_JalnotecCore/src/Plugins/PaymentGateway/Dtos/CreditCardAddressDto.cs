/*
 * A name, company, postal and contact address used as the bill-to or ship-to address in the
 * payment parameters. Every field is a plain string with no validation.
 */
namespace Jalnotec.Core.Plugins.PaymentGateway.Dtos
{
    public class CreditCardAddressDto
    {
        public string FirstName { get; set; }

        public string MiddleName { get; set; }

        public string LastName { get; set; }

        public string Company { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string PostalCode { get; set; }

        public string Country { get; set; }

        public string Email { get; set; }

        public string Phone { get; set; }        
    }
}
