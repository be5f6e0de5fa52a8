/*
 * Web API controller at api/v1/orderapprovals, guarded by RememberUserAuthorize. It hands the
 * cookie manager to BaseApiController and keeps the cart service and the list and single-cart
 * approval mappers in read-only fields.
 */
using System.Web.Http;
using Jalnotec.Cart.Services;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.OrderApproval.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.OrderApproval.WebApi.V1
{
    using Jalnotec.Core.Attributes;
    using Jalnotec.Core.WebApi.ExceptionHandling;

    [RememberUserAuthorize]
    [Route("api/v1/orderapprovals")]
    public class OrderApprovalsV1Controller : BaseApiController
    {
        /// <summary>
        /// Cart service whose parameters and results the two approval mappers translate to and from
        /// the API models.
        /// </summary>
        private readonly ICartService cartService;
        private readonly IGetOrderApprovalCollectionMapper getOrderApprovalCollectionMapper;
        private readonly IGetOrderApprovalMapper getOrderApprovalMapper;

        public OrderApprovalsV1Controller(
            ICookieManager cookieManager,
            ICartService cartService,
            IGetOrderApprovalCollectionMapper getOrderApprovalCollectionMapper,
            IGetOrderApprovalMapper getOrderApprovalMapper)
            : base(cookieManager)
        {
            this.cartService = cartService;
            this.getOrderApprovalCollectionMapper = getOrderApprovalCollectionMapper;
            this.getOrderApprovalMapper = getOrderApprovalMapper;
        }
    }
}
