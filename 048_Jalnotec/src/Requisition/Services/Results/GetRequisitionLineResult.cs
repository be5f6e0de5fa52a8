/*
 * Wraps the single requisition line record returned by the line lookup handler.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Requisition.Services.Results
{
    public class GetRequisitionLineResult : ResultBase
    {
        public OrderLineRequisition RequisitionLine { get; set; }
    }
}
