using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services
{
    /// <summary>
    /// Written from IWarehouseService, which nothing implemented: each lookup runs its handler chain
    /// in a unit of work with a fresh result, as the other storefront services do.
    /// </summary>
    public class WarehouseService : ServiceBase, IWarehouseService
    {
        protected readonly IHandlerFactory HandlerFactory;

        public WarehouseService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
            : base(unitOfWorkFactory)
        {
            this.HandlerFactory = handlerFactory;
        }

        [Transaction]
        public virtual GetWarehouseCollectionResult GetWarehouseCollection(GetWarehouseCollectionParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<GetWarehouseCollectionParameter, GetWarehouseCollectionResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetWarehouseCollectionResult());
        }

        [Transaction]
        public virtual GetWarehouseResult GetWarehouse(GetWarehouseParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<GetWarehouseParameter, GetWarehouseResult>>()
                .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetWarehouseResult());
        }
    }
}
