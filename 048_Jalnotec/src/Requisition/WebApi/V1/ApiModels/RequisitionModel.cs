/*
 * A cart line model extended with approval state, a link to its lines, and the mapped line
 * collection.
 */
using Jalnotec.Cart.WebApi.V1.ApiModels;

namespace Jalnotec.Requisition.WebApi.V1.ApiModels
{
    public class RequisitionModel : CartLineModel
    {
        public string RequisitionLinesUri { get; set; }

        public bool IsApproved { get; set; }

        public RequisitionLineCollectionModel RequisitionLineCollection { get; set; }
    }
}
