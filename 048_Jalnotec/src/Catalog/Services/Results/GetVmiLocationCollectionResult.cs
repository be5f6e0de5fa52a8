/*
 * Holds a paged VMI location listing: the sort string, per-location results that start as an empty
 * list, location entities and the location query.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class GetVmiLocationCollectionResult : PagingResultBase
    {
        public string Sort { get; set; }

        public IList<GetVmiLocationResult> GetVmiLocationResults { get; set; } = new List<GetVmiLocationResult>();

        public IList<VmiLocation> VmiLocations { get; set; }

        public IQueryable<VmiLocation> VmiLocationQuery { get; set; }
    }
}
