/*
 * An option within a kit section, linked by ProductKitSectionId, with an optional ProductId,
 * price, quantity and selection state; like IProductKitSection, it does not extend IEntityDto.
 */
using System;

namespace Jalnotec.Data.Entities.Dtos.Interfaces
{
    public interface IProductKitSectionOption
    {
        Guid Id { get; set; }
        Guid ProductKitSectionId { get; set; }
        Guid? ProductId { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        decimal Price { get; set; }
        bool UseProductPrice { get; set; }
        bool Selected { get; set; }
        int SortOrder { get; set; }
        decimal Quantity { get; set; }
    }
}
