/*
 * Holds the display settings for fifteen address fields in one object, each one a label plus a
 * visibility flag, so a client can build a form from a single result. The bill-to and ship-to
 * handlers each fill their own instance of it, and they set every property in one object
 * initializer.
 */
namespace Jalnotec.Websites.Services.Dtos
{
    public class AddressFieldDisplayCollectionDto
    {
        /// <summary>
        /// Each property is null until set, and the handlers that build this object set all
        /// fifteen.
        /// </summary>
        public AddressFieldDisplayDto Address1 { get; set; }

        public AddressFieldDisplayDto Address2 { get; set; }

        public AddressFieldDisplayDto Address3 { get; set; }

        public AddressFieldDisplayDto Address4 { get; set; }

        public AddressFieldDisplayDto Attention { get; set; }

        public AddressFieldDisplayDto City { get; set; }

        public AddressFieldDisplayDto CompanyName { get; set; }
        
        public AddressFieldDisplayDto Country { get; set; }
        
        public AddressFieldDisplayDto Email { get; set; }
        
        public AddressFieldDisplayDto Fax { get; set; }
        
        public AddressFieldDisplayDto FirstName { get; set; }
        
        public AddressFieldDisplayDto LastName { get; set; }
        
        public AddressFieldDisplayDto Phone { get; set; }
        
        public AddressFieldDisplayDto PostalCode { get; set; }
        
        public AddressFieldDisplayDto State { get; set; }
    }
}
