/*
 * A contract for an address field definition, always tied to one website by a non-nullable
 * WebsiteId; the nullable MaxFieldLength sits beside the separate IsMaxFieldLengthRequired flag.
 */
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities.Dtos.Interfaces
{
    public interface IAddressFieldBase : IEntityDto
    {
        string DisplayName { get; set; }

        string FieldName { get; set; }

        bool IsMaxFieldLengthRequired { get; set; }

        bool IsRequired { get; set; }

        bool IsSystemField { get; set; }

        bool IsVisible { get; set; }

        int? MaxFieldLength { get; set; }

        System.Guid WebsiteId { get; set; }
    }
}
