/*
 * Exposes order operations (settings, order lists, single orders, status mappings, updates and RMA
 * requests) as thin dispatchers. Each public method asks the handler factory for the handler
 * registered for its exact parameter and result types. It gets a unit of work from the inherited
 * UnitOfWorkFactory and passes that, the caller's parameter and a newly created empty result to
 * the handler. The handler fills and returns that result, which goes back to the caller unchanged.
 * The service keeps only the factory reference, so calls share no state through it.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.Services.Results;

namespace Jalnotec.Order.Services
{
    public class OrderService : ServiceBase, IOrderService
    {
        /// <summary>
        /// Set once in the constructor; every method resolves its handler through it on each call
        /// instead of caching handlers.
        /// </summary>
        private readonly IHandlerFactory handlerFactory;

        public OrderService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
            : base(unitOfWorkFactory)
        {
            this.handlerFactory = handlerFactory;
        }

        [Transaction]
        public GetOrderSettingsResult GetSettings(GetSettingsParameter parameter)
        {
            return handlerFactory.GetHandler<IHandler<GetSettingsParameter, GetOrderSettingsResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetOrderSettingsResult());
        }

        [Transaction]
        public GetOrderCollectionResult GetOrderCollection(GetOrderCollectionParameter parameter)
        {
            return handlerFactory.GetHandler<IHandler<GetOrderCollectionParameter, GetOrderCollectionResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetOrderCollectionResult());
        }

        [Transaction]
        public GetOrderResult GetOrder(GetOrderParameter parameter)
        {
            return handlerFactory.GetHandler<IHandler<GetOrderParameter, GetOrderResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetOrderResult());
        }

        [Transaction]
        public GetOrderStatusMappingCollectionResult GetOrderStatusMappingCollection(GetOrderStatusMappingCollectionParameter parameter)
        {
            return handlerFactory.GetHandler<IHandler<GetOrderStatusMappingCollectionParameter, GetOrderStatusMappingCollectionResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetOrderStatusMappingCollectionResult());
        }

        [Transaction]
        public UpdateOrderResult UpdateOrder(UpdateOrderParameter parameter)
        {
            return handlerFactory.GetHandler<IHandler<UpdateOrderParameter, UpdateOrderResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new UpdateOrderResult());
        }

        [Transaction]
        public AddRmaResult AddRma(AddRmaParameter parameter)
        {
            return handlerFactory.GetHandler<IHandler<AddRmaParameter, AddRmaResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new AddRmaResult());
        }
    }
}
