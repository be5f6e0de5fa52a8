/*
 * Concrete address-field DTO whose two constructors pass straight to AddressFieldBaseDto and add
 * no members.
 */
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Data.Entities.Dtos
{
    public class BillToAddressFieldDto : AddressFieldBaseDto
    {
        public BillToAddressFieldDto() { }

        public BillToAddressFieldDto(IAddressFieldBase addressFieldBase) : base(addressFieldBase) { }
    }
}
