/*
 * Holds the shipper, ship-from and ship-to address fields that GetRatesAndService escapes into a
 * rating request.
 */
namespace Jalnotec.RatingService.Ups
{
    public class UpsShipAddress
    {
        #region Public properties

        public string ShipperName { get; set; }
        public string ShipperAddress { get; set; }
        public string ShipperCity { get; set; }
        public string ShipperStateProvinceCode { get; set; }
        public string ShipperPostalCode { get; set; }
        /// <summary>
        /// Rating may rewrite "CAN" in any country code to "CA" on this object.
        /// </summary>
        public string ShipperCountryCode { get; set; }

        public string ShipFromName { get; set; }
        public string ShipFromAddress { get; set; }
        public string ShipFromCity { get; set; }
        public string ShipFromStateProvinceCode { get; set; }
        /// <summary>
        /// All-numeric or empty, this decides whether any ShipFrom block is sent.
        /// </summary>
        public string ShipFromPostalCode { get; set; }
        public string ShipFromCountryCode { get; set; }

        public string ShipToName { get; set; }
        public string ShipToAddress { get; set; }
        public string ShipToCity { get; set; }
        public string ShipToStateProvinceCode { get; set; }
        public string ShipToPostalCode { get; set; }
        public string ShipToCountryCode { get; set; }
        /// <summary>
        /// True adds an empty residential indicator to the ship-to address.
        /// </summary>
        public bool ShipToIsResidentialAddress { get; set; }

        #endregion
    }
}
