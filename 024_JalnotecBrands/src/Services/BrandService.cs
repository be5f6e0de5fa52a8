/*
 * Exposes brand queries as service calls. Each one fetches a handler for its own parameter/result
 * pair from the injected handler factory and calls Execute with a unit of work, the caller's
 * parameter and a new, empty result object. Whatever Execute returns is returned unchanged; no
 * method does work of its own. Each method carries the Transaction attribute. The unit of work
 * comes from the factory held by the base class, so any state shared between calls lives there and
 * not in this class.
 */
namespace Jalnotec.Brands.Services
{
    using Jalnotec.Brands.Services.Parameters;
    using Jalnotec.Brands.Services.Results;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services;

    public class BrandService : ServiceBase, IBrandService
    {
        /// <summary>
        /// Set once in the constructor and only read afterwards. Handlers are looked up on every
        /// call, not cached here.
        /// </summary>
        private readonly IHandlerFactory handlerFactory;

        public BrandService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
            : base(unitOfWorkFactory)
        {
            this.handlerFactory = handlerFactory;
        }

        /// <summary>
        /// The result object is created empty and passed in for the handler to fill. A new query
        /// follows the same pattern with its own parameter and result types.
        /// </summary>
        [Transaction]
        public GetBrandResult GetBrand(GetBrandParameter parameter) =>
            this.handlerFactory.GetHandler<IHandler<GetBrandParameter, GetBrandResult>>().Execute(
                this.UnitOfWorkFactory.GetUnitOfWork(),
                parameter,
                new GetBrandResult());

        [Transaction]
        public GetBrandCollectionResult GetBrandCollection(GetBrandCollectionParameter parameter) =>
            this.handlerFactory.GetHandler<IHandler<GetBrandCollectionParameter, GetBrandCollectionResult>>().Execute(
                this.UnitOfWorkFactory.GetUnitOfWork(),
                parameter,
                new GetBrandCollectionResult());

        [Transaction]
        public GetBrandProductLineResult GetBrandProductLine(GetBrandProductLineParameter parameter) =>
            this.handlerFactory.GetHandler<IHandler<GetBrandProductLineParameter, GetBrandProductLineResult>>().Execute(
                this.UnitOfWorkFactory.GetUnitOfWork(),
                parameter,
                new GetBrandProductLineResult());

        [Transaction]
        public GetBrandProductLineCollectionResult GetBrandProductLineCollection(GetBrandProductLineCollectionParameter parameter) =>
            this.handlerFactory.GetHandler<IHandler<GetBrandProductLineCollectionParameter, GetBrandProductLineCollectionResult>>().Execute(
                this.UnitOfWorkFactory.GetUnitOfWork(),
                parameter,
                new GetBrandProductLineCollectionResult());

        [Transaction]
        public GetBrandCategoryResult GetBrandCategory(GetBrandCategoryParameter parameter) =>
            this.handlerFactory.GetHandler<IHandler<GetBrandCategoryParameter, GetBrandCategoryResult>>().Execute(
                this.UnitOfWorkFactory.GetUnitOfWork(),
                parameter,
                new GetBrandCategoryResult());

        [Transaction]
        public GetBrandCategoryCollectionResult GetBrandCategoryCollection(GetBrandCategoryCollectionParameter parameter) =>
            this.handlerFactory.GetHandler<IHandler<GetBrandCategoryCollectionParameter, GetBrandCategoryCollectionResult>>().Execute(
                this.UnitOfWorkFactory.GetUnitOfWork(),
                parameter,
                new GetBrandCategoryCollectionResult());

        [Transaction]
        public GetBrandAlphabetResult GetBrandAlphabet(GetBrandAlphabetParameter parameter) =>
            this.handlerFactory.GetHandler<IHandler<GetBrandAlphabetParameter, GetBrandAlphabetResult>>().Execute(
                this.UnitOfWorkFactory.GetUnitOfWork(),
                parameter,
                new GetBrandAlphabetResult());

        /// <summary>
        /// This result exposes the brand through its nested GetBrandResult property, not through
        /// fields of its own.
        /// </summary>
        [Transaction]
        public GetBrandByPathResult GetBrandByPath(GetBrandByPathParameter parameter) =>
            this.handlerFactory.GetHandler<IHandler<GetBrandByPathParameter, GetBrandByPathResult>>().Execute(
                this.UnitOfWorkFactory.GetUnitOfWork(),
                parameter,
                new GetBrandByPathResult());
    }
}
