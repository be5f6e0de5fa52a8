/*
 * Holds a VMI bin query with an integer count, on top of the paging base.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using System.Linq;

    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class GetVmiBinCountResult : PagingResultBase
    {
        public IQueryable<VmiBin> VmiBinQuery { get; set; }

        public int Count { get; set; }
    }
}
