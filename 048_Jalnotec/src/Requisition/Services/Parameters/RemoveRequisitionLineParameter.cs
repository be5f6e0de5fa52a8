/*
 * Input to the remove-line handler chain. GetRequisitionLine passes both ids to the requisition
 * pipeline, which fails unless the line belongs to the requisition.
 */
namespace Jalnotec.Requisition.Services.Parameters
{
    using System;
    using Jalnotec.Core.Services;

    public class RemoveRequisitionLineParameter : ParameterBase
    {
        public RemoveRequisitionLineParameter(Guid requisitionId, Guid requisitionLineId)
        {
            this.RequisitionId = requisitionId;
            this.RequisitionLineId = requisitionLineId;
        }

        public Guid RequisitionId { get; set; }

        public Guid RequisitionLineId { get; set; }
    }
}
