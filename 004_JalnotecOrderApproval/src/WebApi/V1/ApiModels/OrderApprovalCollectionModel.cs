/*
 * API response for one page of carts awaiting approval: the cart models, which start as an empty
 * list so that adding never hits null, plus the pagination data.
 */
using Jalnotec.Cart.WebApi.V1.ApiModels;

namespace Jalnotec.OrderApproval.WebApi.V1.ApiModels
{
    using System.Collections.Generic;
    using Jalnotec.Core.WebApi;

    public class OrderApprovalCollectionModel : BaseModel
    {
        public OrderApprovalCollectionModel()
        {
            this.CartCollection = new List<CartModel>();
        }

        public ICollection<CartModel> CartCollection { get; set; }
        public PaginationModel Pagination { get; set; }
    }
}
