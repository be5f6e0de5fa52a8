/*
 * Six read operations for products, related and also-purchased items and variant children, each a
 * single pass-through. The caller's parameter, the unit of work from the base class's factory and
 * a newly built result go to the handler that the factory resolves for that parameter and result
 * pair. The service keeps no state beyond the two factories, no call depends on an earlier one,
 * and the caller gets whatever the handler returns.
 */
namespace Jalnotec.Catalog.Services.V2
{
    using Jalnotec.Catalog.Services.V2.Parameters;
    using Jalnotec.Catalog.Services.V2.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    /// <summary>
    /// The version 2 product queries, each routed to the handler chain registered for its parameter
    /// and result types, as the other services do.
    /// </summary>
    public class ProductService : ServiceBase, IProductService
    {
        /// <summary>
        /// Kept private, and the operations are not virtual, so a subclass can neither reach this
        /// factory nor override an operation.
        /// </summary>
        private readonly IHandlerFactory handlerFactory;

        /// <summary>
        /// The unit of work factory goes to the base class, which exposes it as UnitOfWorkFactory.
        /// Neither argument is checked, so a null handler factory only fails when an operation
        /// first uses it.
        /// </summary>
        public ProductService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
            : base(unitOfWorkFactory)
        {
            this.handlerFactory = handlerFactory;
        }

        [Transaction]
        public GetProductCollectionResult GetProductCollection(GetProductCollectionParameter parameter)
        {
            // The handler type is the closed generic IHandler of this method's own parameter and
            // result, so a handler registered for another pair is never chosen. The parameter is
            // passed on unchecked, null included.
            return this.handlerFactory.GetHandler<IHandler<GetProductCollectionParameter, GetProductCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetProductCollectionResult());
        }

        [Transaction]
        public GetProductResult GetProduct(GetProductParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetProductParameter, GetProductResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetProductResult());
        }

        [Transaction]
        public GetAlsoPurchasedCollectionResult GetAlsoPurchasedCollection(GetAlsoPurchasedCollectionParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetAlsoPurchasedCollectionParameter, GetAlsoPurchasedCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetAlsoPurchasedCollectionResult());
        }

        [Transaction]
        public GetRelatedProductCollectionResult GetRelatedProductCollection(GetRelatedProductCollectionParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetRelatedProductCollectionParameter, GetRelatedProductCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetRelatedProductCollectionResult());
        }

        [Transaction]
        public GetVariantChildCollectionResult GetVariantChildCollection(GetVariantChildCollectionParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetVariantChildCollectionParameter, GetVariantChildCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetVariantChildCollectionResult());
        }

        [Transaction]
        public GetVariantChildResult GetVariantChild(GetVariantChildParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetVariantChildParameter, GetVariantChildResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetVariantChildResult());
        }
    }
}
