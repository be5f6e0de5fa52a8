/*
 * API shape of one ship-to address, adding to the base address model the new and one-time flags,
 * label, validation and default marker.
 */
namespace Jalnotec.Customers.WebApi.V1.ApiModels
{
    using Jalnotec.Customers.Services.Dtos;


    public class ShipToModel : BaseAddressModel
    {
        #region Public Properties

        public bool IsNew { get; set; }

        public bool OneTimeAddress { get; set; }
        
        public string Label { get; set; }

        public CustomerValidationDto Validation { get; set; }
        
        public bool IsDefault { get; set; }

        #endregion
    }
}
