/*
 * Groups the display settings for bill-to and ship-to address fields into one API model, with one
 * collection for each.
 */
namespace Jalnotec.Websites.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;

    public class AddressFieldCollectionModel : BaseModel
    {
        public AddressFieldDisplayCollectionModel BillToAddressFields { get; set; }

        public AddressFieldDisplayCollectionModel ShipToAddressFields { get; set; }
    }
}
