using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Jalnotec.Core.Attributes;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.Customers.WebApi.V1.ApiModels;
using Jalnotec.Email.Services;
using Jalnotec.Email.Services.Parameters;
using Jalnotec.Email.Services.Results;
using Jalnotec.Email.WebApi.V1.ApiModels;
using Jalnotec.Order.Services;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.Services.Results;
using Jalnotec.Order.WebApi.V1.ApiModels;
using Jalnotec.Order.WebApi.V1.Mappers;
using Jalnotec.Order.WebApi.V1.Mappers.Interfaces;


namespace Jalnotec.Order.WebApi.V1
{
    /// <summary>
    /// Version 1 order endpoints; every call goes through a mapper, then the order service, then
    /// the mapper again.
    /// </summary>
    [Route("api/v1/orders")]
    public class OrdersV1Controller : BaseApiController
    {
        private readonly IOrderService orderService;
        private readonly IGetOrderCollectionMapper getOrderCollectionMapper;
        private readonly IGetOrderMapper getOrderMapper;
        private readonly IGetOrderStatusMappingCollectionMapper getOrderStatusMappingCollectionMapper;
        private readonly IPostRmaMapper postRmaMapper;
        private readonly IPatchOrderMapper patchOrderMapper;
        private readonly PostShareOrderMapper postShareOrderMapper;
        private readonly IShareEntityService shareEntityService;

        public OrdersV1Controller(
            ICookieManager cookieManager,
            IOrderService orderService,
            IGetOrderCollectionMapper getOrderCollectionMapper,
            IGetOrderMapper getOrderMapper,
            IGetOrderStatusMappingCollectionMapper getOrderStatusMappingCollectionMapper,
            IPostRmaMapper postRmaMapper,
            IPatchOrderMapper patchOrderMapper,
            PostShareOrderMapper postShareOrderMapper,
            IShareEntityService shareEntityService) : base(cookieManager)
        {
            this.orderService = orderService;
            this.getOrderCollectionMapper = getOrderCollectionMapper;
            this.getOrderMapper = getOrderMapper;
            this.getOrderStatusMappingCollectionMapper = getOrderStatusMappingCollectionMapper;
            this.postRmaMapper = postRmaMapper;
            this.patchOrderMapper = patchOrderMapper;
            this.postShareOrderMapper = postShareOrderMapper;
            this.shareEntityService = shareEntityService;
        }

        /// <summary>
        /// Get the first page 10 of orders of YOUR ORDERS as they status appear on the user's UI
        /// </summary>
        /// <param name="parameter">Parameters allow you to increase the number of items returned by the GET. They also allow you to page results.</param>
        /// <returns>Returns a collection of Orders</returns>
        /// /// <remarks>
        /// More specific parameters can be used to filter the orders.
        /// These parameters include customerSequence, fromDate, toDate, orderTotalOperator, orderTotal, productErpNumber.
        /// If customerSequence is supplied, then this API can be used by admin users
        /// </remarks>
        [RememberUserAuthorize]
        [Route("", Name = "OrdersV1")]
        [ResponseType(typeof(OrderCollectionModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetCollectionAsync([FromUri] OrderCollectionParameter parameter)
        {
            // Filters and paging are read from the query string.
            return ExecuteAsync<IGetOrderCollectionMapper, OrderCollectionParameter, GetOrderCollectionParameter, GetOrderCollectionResult, OrderCollectionModel>(getOrderCollectionMapper, orderService.GetOrderCollection, parameter);
        }

        /// <summary>
        /// Get an order of YOUR ORDERS as they status appear on the user's UI
        /// </summary>
        /// <param name="orderId">The order ID</param>
        /// <returns>Returns the requested order</returns>
        /// /// <remarks>
        /// If an admin token is used, any order of a customer can be retrieved
        /// </remarks>
        [HttpGet]
        [Route("{orderid}", Name = "OrderV1")]
        [ResponseType(typeof(OrderModel))]
        public Task<IHttpActionResult> GetAsync(string orderId)
        {
            // The id may be a web or an ERP order number; the mapper resolves it.
            return ExecuteAsync<IGetOrderMapper, string, GetOrderParameter, GetOrderResult, OrderModel>(getOrderMapper, orderService.GetOrder, orderId);
        }

        /// <summary>
        /// Get all order status mappings.
        /// </summary>
        /// <returns>Returns a collection of OrderStatusMappings</returns>
        /// <remarks>
        /// OrderStatusMappings are the pairings between ERP and WEB Order statuses.
        /// Within Jalnotec the web order statuses are displayed.  This end point should seldom be utilized.
        /// </remarks>
        [Route("~/api/v1/orderstatusmappings", Name = "OrderStatusMappingsV1")]
        [ResponseType(typeof(OrderStatusMappingCollectionModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetOrderStatusMappingsAsync()
        {
            // Takes no input, so an empty string fills the API-parameter slot the generic Execute
            // requires.
            return ExecuteAsync<IGetOrderStatusMappingCollectionMapper, string, GetOrderStatusMappingCollectionParameter, GetOrderStatusMappingCollectionResult, OrderStatusMappingCollectionModel>(getOrderStatusMappingCollectionMapper, orderService.GetOrderStatusMappingCollection, string.Empty);
        }

        /// <summary>
        /// Change the order's shipping address.  Or cancel the order.
        /// </summary>
        /// <param name="orderId">The order ID</param>
        /// <param name="order">The order form</param>
        /// <returns>Returns the updated order</returns>
        [HttpPatch]
        [RememberUserAuthorize]
        [Route("{orderid}")]
        [ResponseType(typeof(OrderModel))]
        public Task<IHttpActionResult> PatchAsync(string orderId, [FromBody] OrderModel order)
        {
            // The route id must match the body's ERP or web order number, so a body cannot update
            // a different order than the URL names.
            if (orderId != order.ErpOrderNumber && orderId != order.WebOrderNumber)
            {
                // Returned before the service runs, so nothing is changed on a mismatch.
                return Task.FromResult<IHttpActionResult>(BadRequest());
            }

            // The mapper prefers the ERP number, so one that is not the route id is dropped and
            // the order the URL names is the one updated.
            if (orderId != order.ErpOrderNumber)
            {
                order.ErpOrderNumber = null;
            }

            return ExecuteAsync<IPatchOrderMapper, OrderModel, UpdateOrderParameter, UpdateOrderResult, OrderModel>(patchOrderMapper, orderService.UpdateOrder, order);
        }

        /// <summary>
        /// Create a RMA.
        /// </summary>
        /// <param name="orderId">Web Order ID</param>
        /// <param name="rmaModel">RMA Model</param>
        /// <returns>Returns the RMA</returns>
        /// <remarks>
        /// Can return errors about not being able to reach ERP, which in this case would be the OrderDownloadURL listed in settings.
        /// </remarks>
        [RememberUserAuthorize]
        [Route("{orderid}/returns")]
        [ResponseType(typeof(RmaModel))]
        [HttpPost]
        public Task<IHttpActionResult> PostRmaAsync(string orderId, [FromBody] RmaModel rmaModel)
        {
            // orderId from the route is not passed on; the order is identified by the RMA model.
            return ExecuteAsync<IPostRmaMapper, RmaModel, AddRmaParameter, AddRmaResult, RmaModel>(postRmaMapper, orderService.AddRma, rmaModel);
        }

        /// <summary>
        /// Share an order.
        /// </summary>
        /// <param name="shareOrderModel">Share Order</param>
        /// <returns>Returns if a share link is sent or not</returns>
        [HttpPost]
        [Route("shareorder")]
        [ResponseType(typeof(ShareEntityModel))]
        public IHttpActionResult Post([FromBody] ShareOrderModel shareOrderModel)
        {
            // Runs synchronously and, unlike the other actions, has no RememberUserAuthorize
            // attribute.
            return Execute<PostShareOrderMapper, ShareOrderModel, ShareEntityParameter, ShareEntityResult, ShareEntityModel>(postShareOrderMapper, shareEntityService.ShareEntity, shareOrderModel);
        }
    }
}
