/*
 * Holds a paged VMI bin listing: the bin query, the sort string, bin entities, per-bin results
 * that start as an empty list, and a location.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class GetVmiBinCollectionResult : PagingResultBase
    {
        public IQueryable<VmiBin> VmiBinQuery { get; set; }

        public IList<GetVmiBinResult> GetVmiBinResults { get; set; } = new List<GetVmiBinResult>();

        public string Sort { get; set; }

        public IList<VmiBin> VmiBins { get; set; }

        public VmiLocation VmiLocation { get; set; }
    }
}
