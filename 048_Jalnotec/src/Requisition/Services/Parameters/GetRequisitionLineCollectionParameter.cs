/*
 * Paging request for the lines of one requisition; the constructor requires the id, which is
 * non-nullable.
 */
namespace Jalnotec.Requisition.Services.Parameters
{
    using System;
    using Jalnotec.Core.Services;

    public class GetRequisitionLineCollectionParameter : PagingParameterBase
    {
        public GetRequisitionLineCollectionParameter(Guid requisitionId)
        {
            this.RequisitionId = requisitionId;
        }

        public Guid RequisitionId { get; set; }
    }
}
