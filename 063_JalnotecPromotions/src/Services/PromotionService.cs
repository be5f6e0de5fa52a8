/*
 * Serves as the entry point for the five promotion operations: list, get, add, remove one, and
 * remove all. Each method asks the handler factory for the handler chain keyed by its parameter
 * and result types. It runs that chain with a unit of work from the factory and a new, empty
 * result object. The handlers fill in the result and return it, or return it early with an error.
 * Which handlers run, and in what order, is decided by the factory and the handlers' Order values,
 * not by this class.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;

namespace Jalnotec.Promotions.Services
{
    using Jalnotec.Promotions.Services.Handlers.AddPromotionHandler;
    using Jalnotec.Promotions.Services.Handlers.GetPromotionCollectionHandler;
    using Jalnotec.Promotions.Services.Handlers.GetPromotionHandler;
    using Jalnotec.Promotions.Services.Handlers.RemovePromotionCollectionHandler;
    using Jalnotec.Promotions.Services.Handlers.RemovePromotionHandler;

    public class PromotionService : ServiceBase, IPromotionService
    {
        private IHandlerFactory handlerFactory;

        public PromotionService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory) : base(unitOfWorkFactory)
        {
            this.handlerFactory = handlerFactory;
        }

        /// <summary>
        /// The GetCart handler at 500 fills Cart on the new result before later handlers read it.
        /// </summary>
        public GetPromotionCollectionResult GetPromotionCollection(GetPromotionCollectionParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetPromotionCollectionParameter, GetPromotionCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetPromotionCollectionResult());
        }

        public GetPromotionResult GetPromotion(GetPromotionParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetPromotionParameter, GetPromotionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetPromotionResult());
        }

        /// <summary>
        /// Each call starts with an empty AddPromotionResult that the add chain fills in.
        /// </summary>
        public AddPromotionResult AddPromotion(AddPromotionParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<AddPromotionParameter, AddPromotionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new AddPromotionResult());
        }

        /// <summary>
        /// The chain loads the cart, finds the matching rows, removes them, then recalculates; a
        /// NotFound error comes back if the cart has no row for the promotion.
        /// </summary>
        public RemovePromotionResult RemovePromotion(RemovePromotionParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<RemovePromotionParameter, RemovePromotionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new RemovePromotionResult());
        }

        /// <summary>
        /// An empty or void cart comes back with no error and with no changes made.
        /// </summary>
        public RemovePromotionCollectionResult RemovePromotionCollection(RemovePromotionCollectionParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<RemovePromotionCollectionParameter, RemovePromotionCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new RemovePromotionCollectionResult());
        }
    }
}
