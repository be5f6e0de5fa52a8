/*
 * Exposes three catalog reads. Each one asks the handler factory for the handler keyed on its
 * exact parameter and result types, then runs it with the current unit of work, the caller's
 * parameter and a newly created empty result. The service keeps no state beyond the injected
 * factory and adds nothing to what the handler returns.
 */
namespace Jalnotec.Catalog.Services
{
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    /// <summary>
    /// Routes each catalog query to the handler chain registered for its parameter and result
    /// types, as the other services do.
    /// </summary>
    public class CatalogService : ServiceBase, ICatalogService
    {
        /// <summary>
        /// The only dependency the methods use. Each call resolves its handler from it afresh, and
        /// the service caches nothing.
        /// </summary>
        private readonly IHandlerFactory handlerFactory;

        public CatalogService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
            : base(unitOfWorkFactory)
        {
            this.handlerFactory = handlerFactory;
        }

        /// <summary>
        /// The empty result created here is the object the handler fills and returns, so everything
        /// the caller sees comes from the handler chain.
        /// </summary>
        [Transaction]
        public GetCatalogPageResult GetCatalogPage(GetCatalogPageParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetCatalogPageParameter, GetCatalogPageResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetCatalogPageResult());
        }

        [Transaction]
        public GetCategoryCollectionResult GetCategoryCollection(GetCategoryCollectionParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetCategoryCollectionParameter, GetCategoryCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetCategoryCollectionResult());
        }

        [Transaction]
        public GetCategoryResult GetCategory(GetCategoryParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetCategoryParameter, GetCategoryResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetCategoryResult());
        }
    }
}
