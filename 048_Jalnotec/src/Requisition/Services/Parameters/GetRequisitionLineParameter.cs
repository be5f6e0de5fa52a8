/*
 * Identifies one line of one requisition by two non-nullable ids, both set in the constructor and
 * read back as plain properties.
 */
namespace Jalnotec.Requisition.Services.Parameters
{
    using System;
    using Jalnotec.Core.Services;

    public class GetRequisitionLineParameter : ParameterBase
    {
        public GetRequisitionLineParameter(Guid requisitionId, Guid requisitionLineId)
        {
            this.RequisitionId = requisitionId;
            this.RequisitionLineId = requisitionLineId;
        }

        public Guid RequisitionId { get; set; }

        public Guid RequisitionLineId { get; set; }
    }
}
