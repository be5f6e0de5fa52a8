/*
 * Exposes the product-recommendations order feed through the same dispatch as the other services
 * here. It resolves the handler for the parameter and result types, gets a unit of work, and runs
 * the handler on the parameter and a new empty result.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.Services.Results;

namespace Jalnotec.Order.Services
{
    public class ProductRecommendationsOrderFeedService : ServiceBase, IProductRecommendationsOrderFeedService
    {
        /// <summary>
        /// Protected, unlike the private factory fields in the sibling services, so derived classes
        /// can reach it.
        /// </summary>
        protected readonly IHandlerFactory HandlerFactory;

        public ProductRecommendationsOrderFeedService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
            : base(unitOfWorkFactory)
        {
            this.HandlerFactory = handlerFactory;
        }

        [Transaction]
        public GetProductRecommendationsOrderFeedResult GetProductRecommendationsOrderFeed(GetProductRecommendationsOrderFeedParameter parameter)
        {
            return HandlerFactory.GetHandler<IHandler<GetProductRecommendationsOrderFeedParameter, GetProductRecommendationsOrderFeedResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetProductRecommendationsOrderFeedResult());
        }
    }
}
