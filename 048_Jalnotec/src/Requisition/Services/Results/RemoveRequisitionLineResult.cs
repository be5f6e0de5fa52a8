/*
 * Result of removing a line, holding the line record and a requisition result for the handler to
 * fill.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Requisition.Services.Results
{
    public class RemoveRequisitionLineResult : ResultBase
    {
        public GetRequisitionResult GetRequisitionResult { get; set; }

        public OrderLineRequisition RequisitionLine { get; set; }
    }
}
