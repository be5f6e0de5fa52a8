/*
 * Exposes autocomplete and the search settings. Each is resolved from the handler factory by its
 * parameter and result types, then run with the current unit of work and a new result that the
 * handler fills.
 */
namespace Jalnotec.Catalog.Services
{
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    /// <summary>
    /// Routes autocomplete and the search settings to the handler chains registered for their
    /// parameter and result types, as the other services do.
    /// </summary>
    public class SearchService : ServiceBase, ISearchService
    {
        private readonly IHandlerFactory handlerFactory;

        public SearchService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
            : base(unitOfWorkFactory)
        {
            this.handlerFactory = handlerFactory;
        }

        [Transaction]
        public GetAutocompleteResult GetAutocomplete(GetAutocompleteParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetAutocompleteParameter, GetAutocompleteResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetAutocompleteResult());
        }

        /// <summary>
        /// Shares GetSettingsParameter with ProductService.GetSettings. The GetSearchSettingsResult
        /// type is what selects this handler instead of the product settings one.
        /// </summary>
        [Transaction]
        public GetSearchSettingsResult GetSettings(GetSettingsParameter parameter)
        {
            return this.handlerFactory.GetHandler<IHandler<GetSettingsParameter, GetSearchSettingsResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetSearchSettingsResult());
        }
    }
}
