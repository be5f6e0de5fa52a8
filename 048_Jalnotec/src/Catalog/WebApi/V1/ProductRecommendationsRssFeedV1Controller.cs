/*
 * Serves the product recommendations RSS feed at api/v1/productsrssfeed. GetAsync runs the
 * standard mapper and service pipeline with an empty string as its parameter, since the request
 * carries no input. The Execute override changes only successful negotiated results. It takes the
 * HTTP content held by the model, sets its Content-Type to application/xml and returns it as a raw
 * 200 response, so content negotiation does not serialize the model. Every other result passes
 * through unchanged.
 */
namespace Jalnotec.Catalog.WebApi.V1
{
    using System.Threading.Tasks;
    using System.Web.Http;
    using Jalnotec.Catalog.Services;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi;

    [RoutePrefix("api/v1/productsrssfeed")]
    public class ProductRecommendationsRssFeedV1Controller : BaseApiController
    {
        private IGetProductRecommendationsRssFeedMapper getProductRecommendationsRssFeedMapper;
        private IProductRecommendationsRssFeedService productRecommendationsRssFeedService;

        public ProductRecommendationsRssFeedV1Controller(
            ICookieManager cookieManager,
            IGetProductRecommendationsRssFeedMapper getProductRecommendationsRssFeedMapper,
            IProductRecommendationsRssFeedService productRecommendationsRssFeedService)
            : base(cookieManager)
        {
            this.getProductRecommendationsRssFeedMapper = getProductRecommendationsRssFeedMapper;
            this.productRecommendationsRssFeedService = productRecommendationsRssFeedService;
        }

        [HttpGet]
        [Route("")]
        public Task<IHttpActionResult> GetAsync()
        {
            // string.Empty fills the TApiParameter slot because the mapper signature requires a
            // value, even though the request carries nothing.
            return this.ExecuteAsync<IGetProductRecommendationsRssFeedMapper, string, GetProductRecommendationsRssFeedParameter, GetProductRecommendationsRssFeedResult, ProductRecommendationsRssFeedModel>(
                this.getProductRecommendationsRssFeedMapper,
                this.productRecommendationsRssFeedService.GetProductRecommendationsRssFeed,
                string.Empty);
        }

        public override IHttpActionResult Execute<TMapper, TApiParameter, TServiceParameter, TServiceResult, TApiResult>(TMapper mapper, System.Func<TServiceParameter, TServiceResult> serviceMethod, TApiParameter apiParameter)
        {
            var result = base.Execute<TMapper, TApiParameter, TServiceParameter, TServiceResult, TApiResult>(mapper, serviceMethod, apiParameter);
            // Only an OK negotiated result is rewritten. Errors and not-found results from the
            // base call are returned at the end as they are.
            if (result is System.Web.Http.Results.OkNegotiatedContentResult<TApiResult> okObjectResult)
            {
                // The model's Content is an HttpContent holding the feed body, and it is sent as
                // is instead of being serialized again.
                var content = (okObjectResult.Content as ProductRecommendationsRssFeedModel).Content;
                // Forcing the media type keeps the response as XML regardless of the client's
                // Accept header.
                content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/xml");
                return this.ResponseMessage(new System.Net.Http.HttpResponseMessage(System.Net.HttpStatusCode.OK) { Content = content });
            }

            return result;
        }
    }
}
