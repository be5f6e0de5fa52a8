/*
 * Input to the update-line handler chain: which line of which requisition to change, and its new
 * quantity.
 */
namespace Jalnotec.Requisition.Services.Parameters
{
    using System;
    using Jalnotec.Core.Services;

    public class UpdateRequisitionLineParameter : ParameterBase
    {
        public UpdateRequisitionLineParameter(Guid requisitionId, Guid requisitionLineId, decimal qtyOrdered)
        {
            this.RequisitionId = requisitionId;
            this.RequisitionLineId = requisitionLineId;
            this.QtyOrdered = qtyOrdered;
        }

        public Guid RequisitionId { get; set; }

        public Guid RequisitionLineId { get; set; }

        public bool IsApproved { get; set; }

        /// <summary>
        /// Replaces the line's quantity; zero deletes the requisition line row.
        /// </summary>
        public decimal QtyOrdered { get; set; }
    }
}
