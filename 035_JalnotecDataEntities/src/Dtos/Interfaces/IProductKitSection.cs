/*
 * A sortable kit section tied to ProductId; it declares its own Id instead of extending
 * IEntityDto.
 */
using System;

namespace Jalnotec.Data.Entities.Dtos.Interfaces
{
    public interface IProductKitSection
    {
        Guid Id { get; set; }
        Guid ProductId { get; set; }
        string SectionName { get; set; }
        string Label { get; set; }
        int SortOrder { get; set; }
    }
}
