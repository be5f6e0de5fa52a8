/*
 * Result of updating a line; PatchRequisitionLineMapper maps its GetRequisitionResult and returns
 * null when that is unset.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Requisition.Services.Results
{
    public class UpdateRequisitionLineResult : ResultBase
    {
        public GetRequisitionResult GetRequisitionResult { get; set; }

        public OrderLineRequisition RequisitionLine { get; set; }
    }
}
