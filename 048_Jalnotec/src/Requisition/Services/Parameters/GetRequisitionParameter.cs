/*
 * Requests one requisition by id; GetRequisitionLines, false unless set, asks for its lines too,
 * as UpdateRequisitionLine does.
 */
namespace Jalnotec.Requisition.Services.Parameters
{
    using System;
    using Jalnotec.Core.Services;

    public class GetRequisitionParameter : ParameterBase
    {
        public GetRequisitionParameter(Guid requisitionId)
        {
            this.RequisitionId = requisitionId;
        }

        public Guid RequisitionId { get; set; }

        public bool GetRequisitionLines { get; set; }
    }
}
