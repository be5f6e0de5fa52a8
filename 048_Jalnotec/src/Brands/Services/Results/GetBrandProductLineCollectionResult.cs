/*
 * Paged result for a brand's product lines, holding the owning brand, the product line query, and
 * the lists of ids, entities and per-line results.
 */
namespace Jalnotec.Brands.Services.Results
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class GetBrandProductLineCollectionResult : PagingResultBase
    {
        public Brand Brand { get; set; }

        /// <summary>
        /// Brand and this query start null, while the three lists below start empty.
        /// </summary>
        public IQueryable<ProductLine> ProductLineQuery { get; set; }

        public IList<Guid> ProductLineIds { get; set; } = new List<Guid>();

        public IList<ProductLine> ProductLines { get; set; } = new List<ProductLine>();

        public IList<GetBrandProductLineResult> GetBrandProductLineResults { get; set; } = new List<GetBrandProductLineResult>();
    }
}
