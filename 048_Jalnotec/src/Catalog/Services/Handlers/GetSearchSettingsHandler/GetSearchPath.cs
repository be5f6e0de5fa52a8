/*
 * Adds the search page path to the search settings result by asking the search path builder, then
 * passes the result on. It uses Order 501, one above GetSearchSettings, for the same parameter and
 * result types.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetSearchSettingsHandler
{
    using global::Jalnotec.Core.Services;
    using global::Jalnotec.Catalog.Services.Results;
    using global::Jalnotec.Core.Interfaces.Data;
    using global::Jalnotec.Core.Interfaces.Dependency;
    using global::Jalnotec.Core.Plugins.Catalog;
    using global::Jalnotec.Core.Services.Handlers;

    [DependencyName("GetSearchPath")]
    public sealed class GetSearchPath : HandlerBase<GetSettingsParameter, GetSearchSettingsResult>
    {
        private readonly ISearchPathBuilder searchPathBuilder;

        public GetSearchPath(
            ISearchPathBuilder searchPathBuilder)
        {
            this.searchPathBuilder = searchPathBuilder;
        }

        public override int Order
        {
            get
            {
                return 501;
            }
        }

        public override GetSearchSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetSearchSettingsResult result)
        {
            // The builder is called with null, so the path does not depend on the request
            // parameter.
            result.SearchPath = this.searchPathBuilder.GetSearchPath(null);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
