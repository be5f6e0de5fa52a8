/*
 * Starts the VMI location query from the full VmiLocation table and stores it on the result for
 * later handlers to use.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiLocationCollectionHandler
{
    [DependencyName("GetVmiLocationQuery")]
    public sealed class GetVmiLocationQuery : HandlerBase<GetVmiLocationCollectionParameter, GetVmiLocationCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override GetVmiLocationCollectionResult Execute(IUnitOfWork unitOfWork, GetVmiLocationCollectionParameter parameter, GetVmiLocationCollectionResult result)
        {
            result.VmiLocationQuery = unitOfWork.GetRepository<VmiLocation>().GetTable();

            // Either customer flag needs the Customer relation, so it is included once. With both
            // flags false, the plain table query is kept.
            if (parameter.GetCustomerLabel || parameter.GetCustomer)
            {
                result.VmiLocationQuery = result.VmiLocationQuery.Include(x => x.Customer);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
