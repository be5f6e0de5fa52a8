/*
 * Applies paging to the filtered carts query through the inherited ApplyPaging helper, typed to
 * CustomerOrder, and stores the paged query back on the result. Its Order of 800 sits between
 * ApplyFiltering (600) and ExecuteQuery (900), so paging is added before ExecuteQuery turns the
 * query into a list.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Handlers.GetCartCollectionHandler
{
    [DependencyName("ApplyPaging")]
    public sealed class ApplyPaging :
        HandlerBase<GetCartCollectionParameter, GetCartCollectionResult>
    {
                public override int Order
        {
            get
            {
                return 800;
            }
        }

                public override GetCartCollectionResult Execute(IUnitOfWork unitOfWork, GetCartCollectionParameter parameter, GetCartCollectionResult result)
        {
            result.CartsQuery = ApplyPaging<CustomerOrder>(unitOfWork, parameter, result, result.CartsQuery);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
