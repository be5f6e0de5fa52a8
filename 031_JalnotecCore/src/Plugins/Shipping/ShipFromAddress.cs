/*
 * Ship-from address stored as free-form strings: three address lines, city, region, postal code
 * and country, with no defaults or checks.
 */
namespace Jalnotec.Core.Plugins.Shipping
{
    public class ShipFromAddress
    {
        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string Address3 { get; set; }

        public string City { get; set; }

        public string Region { get; set; }

        public string PostalCode { get; set; }

        public string Country { get; set; }
    }
}
