/*
 * Runs the orders query built by the earlier handlers, so that later handlers work with a list in
 * memory and not with a deferred query.
 */
namespace Jalnotec.Order.Services.Handlers
{
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;

    /// <summary>
    /// Order 1300 puts this after paging (1200) and before the order results are made (1400).
    /// </summary>
    [DependencyName("GetOrderCollectionToListHandler")]
    public class GetOrderCollectionToListHandler : HandlerBase<GetOrderCollectionParameter, GetOrderCollectionResult>
    {
        public override int Order => 1300;

        public override GetOrderCollectionResult Execute(IUnitOfWork unitOfWork, GetOrderCollectionParameter parameter, GetOrderCollectionResult result)
        {
            // ToList runs the query once here. Any filtering, sorting or paging composed onto
            // OrdersQuery after this point is not reflected in OrderHistoryCollection.
            result.OrderHistoryCollection = result.OrdersQuery.ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
