/*
 * Paging request for requisitions, optionally one by id, with flags to include lines and
 * recalculate prices.
 */
namespace Jalnotec.Requisition.Services.Parameters
{
    using System;
    using Jalnotec.Core.Services;

    public class GetRequisitionCollectionParameter : PagingParameterBase
    {
        public Guid? RequisitionId { get; set; }

        public bool GetRequisitionLines { get; set; }

        public bool RecalculatePrice { get; set; }
    }
}
