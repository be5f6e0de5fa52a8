namespace Jalnotec.Cart.Services.Results
{
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    /// <summary>
    /// A page of cart lines: the query, the loaded lines, their products and the line results.
    /// </summary>
    public class GetCartLineCollectionResult : PagingResultBase
    {
        public GetCartResult GetCartResult { get; set; }

        public IQueryable<OrderLine> CartLinesQuery { get; set; }

        public ICollection<OrderLine> CartLines { get; set; }

        public GetProductCollectionResult GetProductCollectionResult { get; set; }

        public ICollection<GetCartLineResult> GetCartLineResults { get; set; } = new List<GetCartLineResult>();
    }
}
