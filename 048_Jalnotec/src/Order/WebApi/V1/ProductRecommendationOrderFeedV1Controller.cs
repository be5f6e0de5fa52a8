/*
 * Returns a feed of orders and their products for product recommendations. GetAsync takes no
 * input, so it passes an empty string as the API parameter into the base controller's async
 * mapper-and-service pipeline. The Execute override changes how a successful result is sent: it
 * skips content negotiation and returns the model's prebuilt HTTP content with an XML content type
 * and status 200. Any other result passes through as the base produced it.
 */
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.Order.Services;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.Services.Results;
using Jalnotec.Order.WebApi.V1.ApiModels;
using Jalnotec.Order.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Order.WebApi.V1
{
    [RoutePrefix("api/v1/orderfeed")]
    public class ProductRecommendationOrderFeedV1Controller : BaseApiController
    {
        private readonly IGetProductRecommendationsOrderFeedMapper getProductRecommendationsOrderFeedMapper;
        private readonly IProductRecommendationsOrderFeedService productRecommendationsOrderFeedService;

        public ProductRecommendationOrderFeedV1Controller(
            ICookieManager cookieManager,
            IGetProductRecommendationsOrderFeedMapper getProductRecommendationsOrderFeedMapper,
            IProductRecommendationsOrderFeedService productRecommendationsOrderFeedService)
            : base(cookieManager)
        {
            this.getProductRecommendationsOrderFeedMapper = getProductRecommendationsOrderFeedMapper;
            this.productRecommendationsOrderFeedService = productRecommendationsOrderFeedService;
        }

        /// <summary>
        /// Get an xml list of orders and the products that exist in each order
        /// </summary>
        /// <returns>Orders and Products in separate 'orderItems' and 'productItems' tags respectively</returns>
        /// <remarks>Results cannot be paginated. Only Invoiced orders and products that are not disabled will be returned.</remarks>
        [Route("")]
        [HttpGet]
        public Task<IHttpActionResult> GetAsync()
        {
            return ExecuteAsync<IGetProductRecommendationsOrderFeedMapper, string, GetProductRecommendationsOrderFeedParameter, GetProductRecommendationsOrderFeedResult, ProductRecommendationsOrderFeedModel>(getProductRecommendationsOrderFeedMapper, productRecommendationsOrderFeedService.GetProductRecommendationsOrderFeed, string.Empty);
        }

        /// <summary>
        /// Only an OK negotiated result carrying TApiResult is rewritten; errors and other result
        /// kinds are returned unchanged by the early return.
        /// </summary>
        public override IHttpActionResult Execute<TMapper, TApiParameter, TServiceParameter, TServiceResult, TApiResult>(TMapper mapper, System.Func<TServiceParameter, TServiceResult> serviceMethod, TApiParameter apiParameter)
        {
            var result = base.Execute<TMapper, TApiParameter, TServiceParameter, TServiceResult, TApiResult>(mapper, serviceMethod, apiParameter);

            if (result is not System.Web.Http.Results.OkNegotiatedContentResult<TApiResult> okResult)
            {
                return result;
            }

            // The cast only succeeds when TApiResult is ProductRecommendationsOrderFeedModel; for
            // any other type, as yields null and reading Content throws.
            var content = (okResult.Content as ProductRecommendationsOrderFeedModel).Content;
            // The content type is set directly, so clients receive XML whatever their Accept
            // header asks for.
            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/xml");
            return this.ResponseMessage(new HttpResponseMessage(System.Net.HttpStatusCode.OK) { Content = content });
        }
    }
}
