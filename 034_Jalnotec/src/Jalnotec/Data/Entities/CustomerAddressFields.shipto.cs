/*
 * Groups one IAddressFieldBase per ship-to address element, such as name, company, attention, four
 * address lines, city, state, postal code, country and contact numbers, so each element is
 * described separately. It holds no logic, and each property is a settable reference that stays
 * null until assigned.
 */
namespace Jalnotec.Data.Entities
{
    using Jalnotec.Data.Entities.Dtos.Interfaces;

    public class CustomerAddressFieldsShipTo
    {
        public IAddressFieldBase FirstName { get; set; }

        public IAddressFieldBase LastName { get; set; }

        public IAddressFieldBase CompanyName { get; set; }

        public IAddressFieldBase Attention { get; set; }

        /// <summary>
        /// Address1 through Address4 are separate entries, one per address line.
        /// </summary>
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
