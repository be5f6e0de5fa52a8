/*
 * Groups one IAddressFieldBase per bill-to address field, using the same names as the address and
 * contact strings on Customer, from FirstName through Fax. It is a plain class with no Table
 * attribute or EntityBase base, and every property stays null until assigned.
 */
namespace Jalnotec.Data.Entities
{
    using Jalnotec.Data.Entities.Dtos.Interfaces;

    public class CustomerAddressFieldsBillTo
    {
        public IAddressFieldBase FirstName { get; set; }

        public IAddressFieldBase LastName { get; set; }

        public IAddressFieldBase CompanyName { get; set; }

        public IAddressFieldBase Attention { get; set; }

        public IAddressFieldBase Address1 { get; set; }

        public IAddressFieldBase Address2 { get; set; }

        public IAddressFieldBase Address3 { get; set; }

        public IAddressFieldBase Address4 { get; set; }

        public IAddressFieldBase City { get; set; }

        public IAddressFieldBase State { get; set; }

        public IAddressFieldBase PostalCode { get; set; }

        public IAddressFieldBase Country { get; set; }

        public IAddressFieldBase Phone { get; set; }

        public IAddressFieldBase Email { get; set; }

        public IAddressFieldBase Fax { get; set; }
    }
}
