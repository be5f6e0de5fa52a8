using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Tax
{
    /// <summary>
    /// The address an order ships from, which the tax calculators send as the order's origin.
    /// </summary>
    public class OriginAddress
    {
        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string Address3 { get; set; }

        public string City { get; set; }

        public string Region { get; set; }

        public string PostalCode { get; set; }

        public Country Country { get; set; }
    }
}
