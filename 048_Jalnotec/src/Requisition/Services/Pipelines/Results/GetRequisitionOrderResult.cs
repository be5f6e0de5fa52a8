/*
 * Carries what the requisition pipeline loads: the requisition order, one of its order lines as
 * Requisition, and one requisition line.
 */
namespace Jalnotec.Requisition.Services.Pipelines.Results
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public class GetRequisitionOrderResult : PipeResultBase
    {
        public CustomerOrder RequisitionOrder { get; set; }

        public OrderLine Requisition { get; set; }

        public OrderLineRequisition RequisitionLine { get; set; }
    }
}
