/*
 * Stops the chain for top seller requests: when GetTopSellers is set, it returns the result as it
 * stands, holding the products that GetTopSellers placed there, and no later handler runs.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetProductCollectionHandler
{
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("ReturnTopSellers")]
    public sealed class ReturnTopSellers : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        public override int Order
        {
            get { return 535; }
        }

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            if (!parameter.GetTopSellers)
            {
                // Any other request continues down the chain unchanged.
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            return result;
        }
    }
}
