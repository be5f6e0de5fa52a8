/*
 * Selects what the requisition pipeline loads. The requisition order is always loaded, an order
 * line by RequisitionId, and a requisition line by RequisitionLineId that must point at that order
 * line.
 */
namespace Jalnotec.Requisition.Services.Pipelines.Parameters
{
    using System;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public class GetRequisitionOrderParameter : PipeParameterBase
    {
        /// <summary>
        /// All arguments are optional; RecalculatePrice reprices the requisition order without
        /// order totals.
        /// </summary>
        public GetRequisitionOrderParameter(Guid? requisitionId = null, Guid? requisitionLineId = null, bool recalculatePrice = false)
        {
            this.RequisitionId = requisitionId;
            this.RequisitionLineId = requisitionLineId;
            this.RecalculatePrice = recalculatePrice;
        }

        public Guid? RequisitionId { get; set; }

        public Guid? RequisitionLineId { get; set; }

        public bool RecalculatePrice { get; set; }
    }
}
