namespace Jalnotec.Order.Services.Handlers
{
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;

    /// <summary>
    /// Order 750 puts this after the data set is mapped (525) and before currencies and status
    /// mappings.
    /// </summary>
    [DependencyName("GetOrderCollectionToListHandler")]
    public class GetOrderCollectionToListHandler : HandlerBase<GetOrderCollectionParameter, GetOrderCollectionResult>
    {
        public override int Order => 750;

        public override GetOrderCollectionResult Execute(IUnitOfWork unitOfWork, GetOrderCollectionParameter parameter, GetOrderCollectionResult result)
        {
            // Materializes OrdersQuery; if it is still null here, ToList throws.
            result.OrderHistoryCollection = parameter.OrdersQuery.ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
