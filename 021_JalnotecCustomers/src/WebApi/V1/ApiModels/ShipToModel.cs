/*
 * Describes a ship-to as returned by the API, adding new, one-time and default flags, a label and
 * validation data to the shared address fields.
 */
using Jalnotec.Customers.Services.Dtos;

namespace Jalnotec.Customers.WebApi.V1.ApiModels
{
    public class ShipToModel : BaseAddressModel
    {
        public bool IsNew { get; set; }

        public bool OneTimeAddress { get; set; }

        public string Label { get; set; }

        public CustomerValidationDto Validation { get; set; }
        
        public bool IsDefault { get; set; }
    }
}
