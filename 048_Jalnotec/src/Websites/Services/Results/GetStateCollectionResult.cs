/*
 * Paged state result holding a State query, per-state results and the StateCollection list. The
 * constructor starts both lists empty, while StateQuery stays null until a handler sets it.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Websites.Services.Results
{
    public class GetStateCollectionResult : PagingResultBase
    {
        public GetStateCollectionResult()
        {
            this.GetStateResults = new List<GetStateResult>();
            this.StateCollection = new List<State>();
        }

        public IQueryable<State> StateQuery { get; set; }
        
        public ICollection<GetStateResult> GetStateResults { get; set; }

        /// <summary>
        /// The value returned from the GetStateCollection endpoint. 
        /// </summary>
        public IList<State> StateCollection { get; set; }
    }
}
