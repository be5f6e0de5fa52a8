/*
 * Runs the carts query assembled by the earlier GetCartCollection handlers and stores the carts as
 * a list on the result before passing control on.
 */
using System.Linq;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Cart.Services.Handlers.GetCartCollectionHandler
{
    [DependencyName("ExecuteQuery")]
    public sealed class ExecuteQuery :
        HandlerBase<GetCartCollectionParameter, GetCartCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 900;
            }
        }

        public override GetCartCollectionResult Execute(IUnitOfWork unitOfWork, GetCartCollectionParameter parameter, GetCartCollectionResult result)
        {
            // ToList is where the deferred filters and paging reach the data store, unless a total
            // filter has already loaded the carts into memory.
            result.Carts = result.CartsQuery.ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
