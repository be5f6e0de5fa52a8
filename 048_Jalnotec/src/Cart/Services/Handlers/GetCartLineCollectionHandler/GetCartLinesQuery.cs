/*
 * Builds the query over the cart's lines without running it, limited by line status and release.
 */
namespace Jalnotec.Cart.Services.Handlers.GetCartLineCollectionHandler
{
    using System.Linq;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    [DependencyName(nameof(GetCartLinesQuery))]
    public sealed class GetCartLinesQuery : HandlerBase<GetCartLineCollectionParameter, GetCartLineCollectionResult>
    {
        public override int Order => 600;

        public override GetCartLineCollectionResult Execute(IUnitOfWork unitOfWork, GetCartLineCollectionParameter parameter, GetCartLineCollectionResult result)
        {
            // Lines come from the caller's already loaded cart when one was supplied. Otherwise
            // they come from the OrderLine table, matched by the id of the cart GetCart stored.
            result.CartLinesQuery = parameter.GetCartResult?.Cart.OrderLines.AsQueryable() ?? unitOfWork.GetRepository<OrderLine>().GetTable().Where(o => o.CustomerOrderId == result.GetCartResult.Cart.Id);
            // Void and ConfigurationInProgress lines are dropped, and only releases up to 1 are
            // kept, so a line with Release 2 is left out.
            result.CartLinesQuery = result.CartLinesQuery.Include(o => o.CustomProperties).Where(o => o.Status != "Void").Where(o => o.Status != "ConfigurationInProgress").Where(o => o.Release <= 1);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
