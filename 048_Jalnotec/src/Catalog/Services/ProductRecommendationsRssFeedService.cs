/*
 * Exposes one method that takes the handler for the RSS feed parameter and result pair from the
 * factory. It runs that handler with the current unit of work and a new empty result, and returns
 * whatever the handler gives back.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services
{
    /// <summary>
    /// Serves the stored product recommendations RSS feed file through its handler chain.
    /// </summary>
    public class ProductRecommendationsRssFeedService : ServiceBase, IProductRecommendationsRssFeedService
    {
        /// <summary>
        /// Protected rather than private as in the other services, so derived classes can reach the
        /// factory.
        /// </summary>
        protected readonly IHandlerFactory HandlerFactory;

        public ProductRecommendationsRssFeedService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
            : base(unitOfWorkFactory)
        {
            this.HandlerFactory = handlerFactory;
        }

        /// <summary>
        /// The service adds nothing to the result; any content comes from the handler chain.
        /// </summary>
        [Transaction]
        public GetProductRecommendationsRssFeedResult GetProductRecommendationsRssFeed(GetProductRecommendationsRssFeedParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<GetProductRecommendationsRssFeedParameter, GetProductRecommendationsRssFeedResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetProductRecommendationsRssFeedResult());
        }
    }
}
