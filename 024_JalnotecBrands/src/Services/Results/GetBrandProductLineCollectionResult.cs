/*
 * Holds a paged product line listing for one brand: the query, matching ids and entities, and the
 * results built from them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Brands.Services.Results
{
    public class GetBrandProductLineCollectionResult : PagingResultBase
    {
        /// <summary>
        /// Brand and ProductLineQuery start null; every list starts empty.
        /// </summary>
        public Brand Brand { get; set; }

        public IQueryable<ProductLine> ProductLineQuery { get; set; }

        public IList<Guid> ProductLineIds { get; set; } = new List<Guid>();

        public IList<ProductLine> ProductLines { get; set; } = new List<ProductLine>();

        public IList<GetBrandProductLineResult> GetBrandProductLineResults { get; set; } = new List<GetBrandProductLineResult>();
    }
}
