/*
 * Exposes a cart's promotions under api/v1/carts/{cartId}/promotions: list, get one, add, delete
 * one and delete all. Each action passes three things to the inherited ExecuteAsync: a mapper, a
 * promotion service method and a single input value. The generic arguments name the mapper type,
 * the input type, the service parameter type, the result type and the response model type, in that
 * order. The mapper builds the parameter and maps the result. Actions whose input is not the cart
 * id rely on their mapper to read "cartid" from route data. The "PromotionV1" route name defined
 * here is the one GetPromotionMapper uses to build each promotion's Uri.
 */
using System;
using System.Web.Http.Description;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.Promotions.Services;
using Jalnotec.Promotions.WebApi.V1.ApiModels;
using Jalnotec.Promotions.WebApi.V1.Mappers.Interfaces;
using Microsoft.AspNetCore.Mvc;
using IActionResult = Microsoft.AspNetCore.Mvc.IActionResult;

namespace Jalnotec.Promotions.WebApi.V1
{
    using System.Threading.Tasks;

    using Jalnotec.Core.Extensions;
    using Jalnotec.Promotions.Services.Parameters;
    using Jalnotec.Promotions.Services.Results;

    /// <summary>
    /// Every action inherits the {cartId} segment from this prefix, so a cart id is always present
    /// in route data for the mappers to read.
    /// </summary>
    [Route("api/v1/carts/{cartId}/promotions")]
    public class PromotionsV1Controller : BaseApiController
    {
        /// <summary>
        /// This field and the five mapper fields are assigned only in the constructor; each action
        /// uses one mapper paired with one service method.
        /// </summary>
        private IPromotionService promotionService;

        private IGetPromotionCollectionMapper getPromotionCollectionMapper;

        private IGetPromotionMapper getPromotionMapper;

        private IPostPromotionMapper postPromotionMapper;

        private IDeletePromotionMapper deletePromotionMapper;

        private IDeletePromotionCollectionMapper deletePromotionCollectionMapper;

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
        /// Lists the cart's promotions. Here the cart id itself is the mapper input.
        /// </summary>
        [Route("", Name = "PromotionsV1Collection")]
        [ResponseType(typeof(PromotionCollectionModel))]
        [HttpGet]
        public Task<IActionResult> GetCollectionAsync(string cartId)
        {
            // The generic argument order must match the mapper's MapParameter input and the
            // service method's signature, or the call won't compile.
            return this.ExecuteAsync<IGetPromotionCollectionMapper, string, GetPromotionCollectionParameter, GetPromotionCollectionResult, PromotionCollectionModel>(
                this.getPromotionCollectionMapper,
                this.promotionService.GetPromotionCollection,
                cartId);
        }

        /// <summary>
        /// The route name "PromotionV1" is the one GetPromotionMapper builds links with, so
        /// renaming it requires changing that mapper too.
        /// </summary>
        [Route("{promotionId}", Name = "PromotionV1")]
        [ResponseType(typeof(PromotionModel))]
        [HttpGet]
        public Task<IActionResult> GetAsync(string cartId, string promotionId)
        {
            // Only promotionId reaches the mapper, which reads the cart id from route data.
            return this.ExecuteAsync<IGetPromotionMapper, string, GetPromotionParameter, GetPromotionResult, PromotionModel>(
                this.getPromotionMapper,
                this.promotionService.GetPromotion,
                promotionId);
        }
        
        /// <summary>
        /// Adds a promotion from the request body. The mapper uses only PromotionCode and reports
        /// an already-existing promotion through PromotionApplied false.
        /// </summary>
        [Route("")]
        [ResponseType(typeof(PromotionModel))]
        [HttpPost]
        public Task<IActionResult> PostAsync(string cartId, [FromBody] PromotionModel promotionModel)
        {
            return this.ExecuteAsync<IPostPromotionMapper, PromotionModel, AddPromotionParameter, AddPromotionResult, PromotionModel>(
                this.postPromotionMapper,
                this.promotionService.AddPromotion,
                promotionModel);
        }

        /// <summary>
        /// The promotion id is bound as a Guid here, unlike GetAsync, which takes a string and
        /// converts it in its mapper.
        /// </summary>
        [Route("{promotionId}")]
        [ResponseType(typeof(PromotionModel))]
        [HttpDelete]
        public Task<IActionResult> DeleteAsync(string cartId, Guid promotionId)
        {
            // DeleteAsync returns whatever ExecuteAsync makes of the null model from
            // DeletePromotionMapper.MapResult.
            return this.ExecuteAsync<IDeletePromotionMapper, Guid, RemovePromotionParameter, RemovePromotionResult, PromotionModel>(
                this.deletePromotionMapper,
                this.promotionService.RemovePromotion,
                promotionId);
        }

        /// <summary>
        /// Removes every promotion from the cart. The mapper's MapResult also returns null here.
        /// </summary>
        [Route("")]
        [ResponseType(typeof(PromotionCollectionModel))]
        [HttpDelete]
        public Task<IActionResult> DeleteCollectionAsync(string cartId)
        {
            return this.ExecuteAsync<IDeletePromotionCollectionMapper, string, RemovePromotionCollectionParameter, RemovePromotionCollectionResult, PromotionCollectionModel>(
                this.deletePromotionCollectionMapper,
                this.promotionService.RemovePromotionCollection,
                cartId);
        }
    }
}
