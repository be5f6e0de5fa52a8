/*
 * Serves dealer lookups by passing each request to a handler from the factory, together with a
 * unit of work and an empty result for the handler to fill and return. Beyond the factory the
 * service holds no state, so calls do not depend on one another.
 */
namespace Jalnotec.Dealers.Services
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Dealers.Services.Parameters;
    using Jalnotec.Dealers.Services.Results;

    /// <summary>
    /// Each operation runs the handler chain registered for its parameter and result types.
    /// </summary>
    public class DealerService : ServiceBase, IDealerService
    {
        private readonly IHandlerFactory handlerFactory;

        public DealerService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
            : base(unitOfWorkFactory)
        {
            this.handlerFactory = handlerFactory;
        }

        public GetDealerCollectionResult GetDealerCollection(GetDealerCollectionParameter parameter)
        {
            // Every call makes a new unit of work and a new result object, and the caller gets
            // whatever the handler returns.
            return this.handlerFactory.GetHandler<IHandler<GetDealerCollectionParameter, GetDealerCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetDealerCollectionResult());
        }

        public GetDealerResult GetDealer(GetDealerParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetDealerParameter, GetDealerResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetDealerResult());
        }
    }
}
