/*
 * Exposes five promotion operations, each of which is a thin dispatch with no promotion logic of
 * its own. Each method asks the handler factory for the handler registered under its parameter and
 * result type pair. It then calls Execute with the unit of work from the inherited
 * UnitOfWorkFactory, the caller's parameter and a newly constructed result object, and returns
 * whatever the handler returns. The only state the calls share is the two factories, so their
 * order doesn't matter.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;

namespace Jalnotec.Promotions.Services
{
    using Jalnotec.Core.Services;

    public class PromotionService : ServiceBase, IPromotionService, IDependency
    {
        /// <summary>
        /// Set once in the constructor. Every method resolves its handler through this field on
        /// each call rather than caching handlers.
        /// </summary>
        private IHandlerFactory handlerFactory;

        public PromotionService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
            : base(unitOfWorkFactory)
        {
            this.handlerFactory = handlerFactory;
        }

        public GetPromotionCollectionResult GetPromotionCollection(GetPromotionCollectionParameter parameter)
        {
            // The closed generic IHandler type is the lookup key. Adding an operation means adding
            // a matching parameter/result pair and a handler for that pair, then copying this
            // pattern.
            return this.handlerFactory
                .GetHandler<IHandler<GetPromotionCollectionParameter, GetPromotionCollectionResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetPromotionCollectionResult());
        }

        public GetPromotionResult GetPromotion(GetPromotionParameter parameter)
        {
            return this.handlerFactory
                .GetHandler<IHandler<GetPromotionParameter, GetPromotionResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetPromotionResult());
        }

        public AddPromotionResult AddPromotion(AddPromotionParameter parameter)
        {
            return this.handlerFactory
                .GetHandler<IHandler<AddPromotionParameter, AddPromotionResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new AddPromotionResult());
        }

        public RemovePromotionResult RemovePromotion(RemovePromotionParameter parameter)
        {
            return this.handlerFactory
                .GetHandler<IHandler<RemovePromotionParameter, RemovePromotionResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new RemovePromotionResult());
        }

        public RemovePromotionCollectionResult RemovePromotionCollection(RemovePromotionCollectionParameter parameter)
        {
            return this.handlerFactory
                .GetHandler<IHandler<RemovePromotionCollectionParameter, RemovePromotionCollectionResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new RemovePromotionCollectionResult());
        }
    }
}
