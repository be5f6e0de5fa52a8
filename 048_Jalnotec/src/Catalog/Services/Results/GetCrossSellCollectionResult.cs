/*
 * Holds cross-sell products at three stages: a deferred query, a list of entities and read-only
 * DTOs. All three start null and are virtual.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class GetCrossSellCollectionResult : ResultBase
    {
        public virtual IQueryable<Product> CrossSellQuery { get; set; }

        public virtual IList<Product> CrossSells { get; set; }

        public virtual ReadOnlyCollection<ProductDto> CrossSellProductDtos { get; set; }
    }
}
