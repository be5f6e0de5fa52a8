/*
 * Pairs a requisition, shaped as a cart line result, with its line collection. The constructor
 * creates that collection empty, so it is never null by default.
 */
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Services;

namespace Jalnotec.Requisition.Services.Results
{
    public class GetRequisitionResult : ResultBase
    {
        public GetRequisitionResult()
        {
            this.RequisitionLineCollection = new GetRequisitionLineCollectionResult();
        }

        public GetCartLineResult Requisition { get; set; }

        public GetRequisitionLineCollectionResult RequisitionLineCollection { get; set; }
    }
}
