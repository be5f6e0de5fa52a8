/*
 * Exposes a cart's promotions over HTTP under api/v1/carts/{cartId}/promotions. Each action hands
 * the base class's ExecuteAsync three things: a mapper, the matching IPromotionService method and
 * one route or body value. The generic arguments name the mapper, input, service parameter,
 * service result and response model types, in that order. The mappers turn input into the service
 * parameter and the service result into the API model, so the controller holds no mapping logic
 * itself.
 */
namespace Jalnotec.Promotions.WebApi.V1
{
    using System;
    using System.Threading.Tasks;
    using System.Web.Http;
    using System.Web.Http.Description;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Promotions.Services;
    using Jalnotec.Promotions.Services.Parameters;
    using Jalnotec.Promotions.Services.Results;
    using Jalnotec.Promotions.WebApi.V1.ApiModels;
    using Jalnotec.Promotions.WebApi.V1.Mappers.Interfaces;

    [RoutePrefix("api/v1/carts/{cartId}/promotions")]
    public class PromotionsV1Controller : BaseApiController
    {
        private readonly IPromotionService promotionService;
        private readonly IGetPromotionCollectionMapper getPromotionCollectionMapper;
        private readonly IGetPromotionMapper getPromotionMapper;
        private readonly IPostPromotionMapper postPromotionMapper;
        private readonly IDeletePromotionMapper deletePromotionMapper;
        private readonly IDeletePromotionCollectionMapper deletePromotionCollectionMapper;

        /// <summary>
        /// All collaborators are injected, and cookieManager is only forwarded to
        /// BaseApiController.
        /// </summary>
        public PromotionsV1Controller(
            ICookieManager cookieManager,
            IPromotionService promotionService,
            IGetPromotionCollectionMapper getPromotionCollectionMapper,
            IGetPromotionMapper getPromotionMapper,
            IPostPromotionMapper postPromotionMapper,
            IDeletePromotionMapper deletePromotionMapper,
            IDeletePromotionCollectionMapper deletePromotionCollectionMapper)
            : base(cookieManager)
        {
            this.promotionService = promotionService;
            this.getPromotionCollectionMapper = getPromotionCollectionMapper;
            this.getPromotionMapper = getPromotionMapper;
            this.postPromotionMapper = postPromotionMapper;
            this.deletePromotionMapper = deletePromotionMapper;
            this.deletePromotionCollectionMapper = deletePromotionCollectionMapper;
        }

        /// <summary>
        /// The cart id from the route is passed straight to the collection mapper as its only
        /// input.
        /// </summary>
        [Route(Name = "PromotionsV1Collection")]
        [ResponseType(typeof(PromotionCollectionModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetCollectionAsync(string cartId)
        {
            return ExecuteAsync<IGetPromotionCollectionMapper, string, GetPromotionCollectionParameter, GetPromotionCollectionResult, PromotionCollectionModel>(this.getPromotionCollectionMapper, this.promotionService.GetPromotionCollection, cartId);
        }

        /// <summary>
        /// GetPromotionMapper passes the name "PromotionV1" to UrlHelper.Link, so renaming this
        /// route or its {promotionId} placeholder breaks every promotion's Uri. Only promotionId is
        /// handed to ExecuteAsync, and the mapper reads the cart id from route data itself.
        /// </summary>
        [Route("{promotionId}", Name = "PromotionV1")]
        [ResponseType(typeof(PromotionModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetAsync(string cartId, string promotionId)
        {
            return ExecuteAsync<IGetPromotionMapper, string, GetPromotionParameter, GetPromotionResult, PromotionModel>(this.getPromotionMapper, this.promotionService.GetPromotion, promotionId);
        }

        [Route]
        [ResponseType(typeof(PromotionModel))]
        [HttpPost]
        public Task<IHttpActionResult> PostAsync(string cartId, [FromBody] PromotionModel promotionModel)
        {
            // cartId is bound from the route, but only the posted model is passed to the mapper as
            // input.
            return ExecuteAsync<IPostPromotionMapper, PromotionModel, AddPromotionParameter, AddPromotionResult, PromotionModel>(this.postPromotionMapper, this.promotionService.AddPromotion, promotionModel);
        }

        [Route("{promotionId}")]
        [ResponseType(typeof(PromotionModel))]
        [HttpDelete]
        public Task<IHttpActionResult> DeleteAsync(string cartId, Guid promotionId)
        {
            return ExecuteAsync<IDeletePromotionMapper, Guid, RemovePromotionParameter, RemovePromotionResult, PromotionModel>(this.deletePromotionMapper, this.promotionService.RemovePromotion, promotionId);
        }

        [Route]
        [ResponseType(typeof(PromotionCollectionModel))]
        [HttpDelete]
        public Task<IHttpActionResult> DeleteCollectionAsync(string cartId)
        {
            return ExecuteAsync<IDeletePromotionCollectionMapper, string, RemovePromotionCollectionParameter, RemovePromotionCollectionResult, PromotionCollectionModel>(this.deletePromotionCollectionMapper, this.promotionService.RemovePromotionCollection, cartId);
        }
    }
}
