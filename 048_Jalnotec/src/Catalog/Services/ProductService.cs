/*
 * Exposes the product reads: collections, a single product, autocomplete, prices, availability,
 * cross-sells and settings. Each one asks the handler factory for the handler registered on its
 * exact parameter and result types, then runs it with the current unit of work, the caller's
 * parameter and a newly created result. The service holds only the injected factory, so all lookup
 * and pricing work happens in the handlers it reaches.
 */
namespace Jalnotec.Catalog.Services
{
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    /// <summary>
    /// Routes each product query to the handler chain registered for its parameter and result
    /// types, as the other services do; GetSettings answers the product settings.
    /// </summary>
    public class ProductService : ServiceBase, IProductService
    {
        private readonly IHandlerFactory handlerFactory;

        public ProductService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
            : base(unitOfWorkFactory)
        {
            this.handlerFactory = handlerFactory;
        }

        /// <summary>
        /// The handler is resolved on every call and never cached here. The empty result passed in
        /// is what the handler fills and returns.
        /// </summary>
        [Transaction]
        public GetProductCollectionResult GetProductCollection(GetProductCollectionParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetProductCollectionParameter, GetProductCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetProductCollectionResult());
        }

        [Transaction]
        public GetProductResult GetProduct(GetProductParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetProductParameter, GetProductResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetProductResult());
        }

        /// <summary>
        /// Marked obsolete, so callers get a compiler warning, but it still routes to its handler
        /// like the other methods.
        /// </summary>
        [System.Obsolete("This is being left around for backwards compatibility.")]
        [Transaction]
        public GetAutocompleteProductCollectionResult GetAutocompleteProducts(GetAutocompleteProductCollectionParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetAutocompleteProductCollectionParameter, GetAutocompleteProductCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetAutocompleteProductCollectionResult());
        }

        /// <summary>
        /// Prices and availability each go through their own parameter and result pair, so each has
        /// its own handler chain, separate from GetProduct.
        /// </summary>
        [Transaction]
        public GetProductPriceCollectionResult GetProductPrices(GetProductPriceCollectionParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetProductPriceCollectionParameter, GetProductPriceCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetProductPriceCollectionResult());
        }

        [Transaction]
        public GetProductAvailabilityResult GetProductAvailability(GetProductAvailabilityParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetProductAvailabilityParameter, GetProductAvailabilityResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetProductAvailabilityResult());
        }

        [Transaction]
        public GetCrossSellCollectionResult GetCrossSellCollection(GetCrossSellCollectionParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetCrossSellCollectionParameter, GetCrossSellCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetCrossSellCollectionResult());
        }

        /// <summary>
        /// Takes the same GetSettingsParameter as SearchService.GetSettings. The result type
        /// GetProductSettingsResult is what selects this handler, so the pair must match exactly.
        /// </summary>
        [Transaction]
        public GetProductSettingsResult GetSettings(GetSettingsParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetSettingsParameter, GetProductSettingsResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetProductSettingsResult());
        }
    }
}
