/*
 * Returns two address field display collections, one for bill-to addresses and one for ship-to
 * addresses.
 */
using Jalnotec.Core.Services;
using Jalnotec.Websites.Services.Dtos;

namespace Jalnotec.Websites.Services.Results
{
    public class GetAddressFieldCollectionResult : ResultBase
    {
        public AddressFieldDisplayCollectionDto BillToAddressFields { get; set; }

        public AddressFieldDisplayCollectionDto ShipToAddressFields { get; set; }
    }
}
