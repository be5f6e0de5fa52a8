namespace Jalnotec.Order.Services.Handlers
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;

    /// <summary>
    /// Runs at order 1200, after the query (900) and sort (1100) handlers, so the page is cut from
    /// the finished query.
    /// </summary>
    [DependencyName("GetOrderCollectionPagingHandler")]
    public class GetOrderCollectionPagingHandler : HandlerBase<GetOrderCollectionParameter, GetOrderCollectionResult>
    {
        public override int Order => 1200;

        public override GetOrderCollectionResult Execute(IUnitOfWork unitOfWork, GetOrderCollectionParameter parameter, GetOrderCollectionResult result)
        {
            // Replaces the shared query so later handlers see only the current page.
            result.OrdersQuery = this.ApplyPaging(unitOfWork, parameter, result, result.OrdersQuery);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
