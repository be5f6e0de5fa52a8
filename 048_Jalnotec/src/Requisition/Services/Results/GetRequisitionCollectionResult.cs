/*
 * Carries a page of requisitions back from the collection handler. The constructor sets the three
 * lists to empty, so handlers and mappers can add to them without null checks. RequisitionOrder
 * and ProductDtos start out null.
 */
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Requisition.Services.Results
{
    public class GetRequisitionCollectionResult : PagingResultBase
    {
        public GetRequisitionCollectionResult()
        {
            this.GetRequisitionResults = new List<GetRequisitionResult>();
            this.OrderLines = new List<OrderLine>();
            this.Requisitions = new List<OrderLine>();
        }

        public CustomerOrder RequisitionOrder { get; set; }

        public virtual IList<ProductDto> ProductDtos { get; set; }

        public ICollection<GetRequisitionResult> GetRequisitionResults { get; set; }

        public ICollection<OrderLine> OrderLines { get; set; }

        public ICollection<OrderLine> Requisitions { get; set; }
    }
}
