/*
 * Holds a paged VMI count listing: the sort string, per-count results that start as an empty list,
 * count entities and the count query.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class GetVmiCountCollectionResult : PagingResultBase
    {
        public string Sort { get; set; }

        public IList<GetVmiCountResult> GetVmiCountResults { get; set; } = new List<GetVmiCountResult>();

        public IList<VmiCount> VmiCounts { get; set; }

        public IQueryable<VmiCount> VmiCountQuery { get; set; }
    }
}
