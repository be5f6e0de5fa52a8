/*
 * Holds a read-only list of product DTOs and a separately set count for product autocomplete.
 * Count is not derived from the list, so the two can differ, and both are virtual so subclasses
 * can override them.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using System;
    using System.Collections.ObjectModel;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;

    [Obsolete("This is being left around for backwards compatibility.")]
    public class GetAutocompleteProductCollectionResult : ResultBase
    {
        public virtual ReadOnlyCollection<ProductDto> ProductDtos { get; set; }

        public virtual int Count { get; set; }
    }
}
