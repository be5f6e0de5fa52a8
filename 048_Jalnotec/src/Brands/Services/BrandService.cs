/*
 * Exposes brand queries as service calls that each resolve a handler by its parameter and result
 * types and run it. Every public method here follows the same path. It asks the handler factory
 * for the matching IHandler, takes a unit of work from the factory held by the base class, and
 * passes that with the caller's parameter and a new empty result to Execute. Whatever Execute
 * returns goes straight back to the caller, so the behaviour of each call depends on the handler
 * registered for that type pair.
 */
namespace Jalnotec.Brands.Services
{
    using Jalnotec.Brands.Services.Parameters;
    using Jalnotec.Brands.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    public class BrandService : ServiceBase, IBrandService
    {
        /// <summary>
        /// Looks up handlers by their closed generic interface type; it is set once in the
        /// constructor and used on every call.
        /// </summary>
        private readonly IHandlerFactory handlerFactory;

        /// <summary>
        /// The unit-of-work factory goes to ServiceBase, which exposes it as UnitOfWorkFactory;
        /// each method below reads it from there.
        /// </summary>
        public BrandService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
            : base(unitOfWorkFactory)
        {
            this.handlerFactory = handlerFactory;
        }

        [Transaction]
        public GetBrandResult GetBrand(GetBrandParameter parameter)
        {
            // The empty GetBrandResult is only the starting object; the caller gets whatever the
            // handler returns, which need not be this instance.
            return this.handlerFactory.GetHandler<IHandler<GetBrandParameter, GetBrandResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetBrandResult());
        }

        [Transaction]
        public GetBrandCollectionResult GetBrandCollection(GetBrandCollectionParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetBrandCollectionParameter, GetBrandCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetBrandCollectionResult());
        }

        [Transaction]
        public GetBrandProductLineResult GetBrandProductLine(GetBrandProductLineParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetBrandProductLineParameter, GetBrandProductLineResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetBrandProductLineResult());
        }

        [Transaction]
        public GetBrandProductLineCollectionResult GetBrandProductLineCollection(GetBrandProductLineCollectionParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetBrandProductLineCollectionParameter, GetBrandProductLineCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetBrandProductLineCollectionResult());
        }

        [Transaction]
        public GetBrandCategoryResult GetBrandCategory(GetBrandCategoryParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetBrandCategoryParameter, GetBrandCategoryResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetBrandCategoryResult());
        }

        [Transaction]
        public GetBrandCategoryCollectionResult GetBrandCategoryCollection(GetBrandCategoryCollectionParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetBrandCategoryCollectionParameter, GetBrandCategoryCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetBrandCategoryCollectionResult());
        }

        [Transaction]
        public GetBrandAlphabetResult GetBrandAlphabet(GetBrandAlphabetParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetBrandAlphabetParameter, GetBrandAlphabetResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetBrandAlphabetResult());
        }

        [Transaction]
        public GetBrandByPathResult GetBrandByPath(GetBrandByPathParameter parameter)
        {
            // The type pair given to GetHandler selects which handler runs, so the parameter and
            // result types used here must stay in step with the method signature.
            return this.handlerFactory.GetHandler<IHandler<GetBrandByPathParameter, GetBrandByPathResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetBrandByPathResult());
        }
    }
}
