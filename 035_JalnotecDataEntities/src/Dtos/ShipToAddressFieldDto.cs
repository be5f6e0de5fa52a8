/*
 * A ship-to address field DTO that adds nothing to AddressFieldBaseDto; its copy constructor
 * passes any IAddressFieldBase on to the base.
 */
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Data.Entities.Dtos
{
    public class ShipToAddressFieldDto : AddressFieldBaseDto
    {
        public ShipToAddressFieldDto()
        {
        }

        public ShipToAddressFieldDto(IAddressFieldBase addressFieldBase)
        : base(addressFieldBase)
        {
        }
    }
}
