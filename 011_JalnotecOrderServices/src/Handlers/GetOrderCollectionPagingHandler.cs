namespace Jalnotec.Order.Services.Handlers
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;

    /// <summary>
    /// Runs at order 700, after the query (550) and sort (650) handlers, so the page is cut from
    /// the finished query.
    /// </summary>
    [DependencyName("GetOrderCollectionPagingHandler")]
    public class GetOrderCollectionPagingHandler : HandlerBase<GetOrderCollectionParameter, GetOrderCollectionResult>
    {
        public override int Order => 700;

        public override GetOrderCollectionResult Execute(IUnitOfWork unitOfWork, GetOrderCollectionParameter parameter, GetOrderCollectionResult result)
        {
            // Replaces the shared query so later handlers see only the current page.
            parameter.OrdersQuery = this.ApplyPaging(unitOfWork, parameter, result, parameter.OrdersQuery);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
