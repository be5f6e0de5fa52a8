/*
 * Exposes order approvals over the v1 web API as two GET endpoints on api/v1/orderapprovals: a
 * collection query and a lookup of one cart by id. Both actions delegate to the shared
 * ExecuteAsync helper and pass it a mapper plus a cart service method, so the data they return
 * comes from ICartService.
 */
using System.Threading.Tasks;
using Jalnotec.Cart.Services;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Cart.WebApi.V1.ApiModels;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.Attributes;
using Jalnotec.OrderApproval.WebApi.V1.ApiModels;
using Jalnotec.OrderApproval.WebApi.V1.Mappers.Interfaces;
using System.Web.Http;
using System.Web.Http.Description;

namespace Jalnotec.OrderApproval.WebApi.V1;

/// <summary>
/// This attribute sits on the class, so it covers both actions.
/// </summary>
[RememberUserAuthorize]
[Route("api/v1/orderapprovals")]
public class OrderApprovalsV1Controller : BaseApiController
{
    private readonly ICartService cartService;
    private readonly IGetOrderApprovalCollectionMapper getOrderApprovalCollectionMapper;
    private readonly IGetOrderApprovalMapper getOrderApprovalMapper;

    public OrderApprovalsV1Controller(ICookieManager cookieManager, ICartService cartService, IGetOrderApprovalCollectionMapper getOrderApprovalCollectionMapper, IGetOrderApprovalMapper getOrderApprovalMapper)
        : base(cookieManager)
    {
        this.cartService = cartService;
        this.getOrderApprovalCollectionMapper = getOrderApprovalCollectionMapper;
        this.getOrderApprovalMapper = getOrderApprovalMapper;
    }

    [Route("", Name = "OrderApprovalsV1")]
    [ResponseType(typeof(OrderApprovalCollectionModel))]
    [HttpGet]
    public Task<IHttpActionResult> GetCollectionAsync([FromUri]OrderApprovalCollectionParameter parameter)
    {
        // The type arguments name, in order, the mapper, the query-string parameter, the cart
        // service's parameter and result types, and the response model.
        // cartService.GetCartCollection is passed as a method group.
        return ExecuteAsync<IGetOrderApprovalCollectionMapper, OrderApprovalCollectionParameter, GetCartCollectionParameter, GetCartCollectionResult, OrderApprovalCollectionModel>(getOrderApprovalCollectionMapper, cartService.GetCartCollection, parameter);
    }

    [HttpGet]
    [Route("{cartid}", Name = "OrderApprovalV1")]
    [ResponseType(typeof(CartModel))]
    public Task<IHttpActionResult> GetAsync(string cartId)
    {
        // Same pattern, with the route's cart id string as the input and CartModel as the response
        // type.
        return ExecuteAsync<IGetOrderApprovalMapper, string, GetCartParameter, GetCartResult, CartModel>(getOrderApprovalMapper, cartService.GetCart, cartId);
    }
}
