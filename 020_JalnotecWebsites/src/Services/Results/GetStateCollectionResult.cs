/*
 * Paged state result carrying a query, per-state results and loaded entities; both collections
 * start as empty lists rather than null.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Websites.Services.Results
{
    public class GetStateCollectionResult : PagingResultBase
    {
        public IQueryable<State> StateQuery { get; set; }

        public ICollection<GetStateResult> GetStateResults { get; set; } = new List<GetStateResult>();

        public IList<State> StateCollection { get; set; } = new List<State>();
    }
}
