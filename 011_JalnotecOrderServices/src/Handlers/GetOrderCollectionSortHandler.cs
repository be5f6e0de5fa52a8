namespace Jalnotec.Order.Services.Handlers
{
    using Jalnotec.Common.DynamicLinq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;

    /// <summary>
    /// Order 1100 places sorting after the query is built (900) and filtered (1000) and before
    /// paging (1200), so pages follow the requested order.
    /// </summary>
    [DependencyName("GetOrderCollectionSortHandler")]
    public class GetOrderCollectionSortHandler : HandlerBase<GetOrderCollectionParameter, GetOrderCollectionResult>
    {
        public override int Order => 1100;

        public override GetOrderCollectionResult Execute(IUnitOfWork unitOfWork, GetOrderCollectionParameter parameter, GetOrderCollectionResult result)
        {
            // With no sort text, newest first, as the invoice list's sort step does (a page is taken only of a sorted query).
            if (!string.IsNullOrWhiteSpace(parameter.Sort))
            {
                result.OrdersQuery = result.OrdersQuery.OrderBy(parameter.Sort);
            }
            else
            {
                result.OrdersQuery = result.OrdersQuery.OrderBy("OrderDate DESC,ErpOrderNumber DESC,WebOrderNumber DESC");
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
