/*
 * Holds a paged set of lines for one requisition: the parent order line, a query over its line
 * records, and the per-line results, which start as an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Requisition.Services.Results
{
    public class GetRequisitionLineCollectionResult : PagingResultBase
    {
        public GetRequisitionLineCollectionResult()
        {
            this.GetRequisitionLineResults = new List<GetRequisitionLineResult>();
        }

        public OrderLine Requisition { get; set; }

        public IQueryable<OrderLineRequisition> RequisitionLineQuery { get; set; }

        public ICollection<GetRequisitionLineResult> GetRequisitionLineResults { get; set; }
    }
}
