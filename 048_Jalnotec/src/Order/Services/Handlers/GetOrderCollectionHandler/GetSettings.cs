/*
 * Copies the order history settings for real-time calls and for showing ERP order numbers onto the
 * result, along with the request's GetOrderLines flag. At Order 500 it runs before the other
 * handlers in this chain.
 */
namespace Jalnotec.Order.Services.Handlers.GetOrderCollectionHandler
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;
    using Jalnotec.Order.SystemSettings;

    [DependencyName(nameof(GetSettings))]
    public sealed class GetSettings : HandlerBase<GetOrderCollectionParameter, GetOrderCollectionResult>
    {
        private readonly OrderHistorySettings orderHistorySettings;

        public GetSettings(OrderHistorySettings orderHistorySettings)
        {
            this.orderHistorySettings = orderHistorySettings;
        }

        public override int Order
        {
            get { return 500; }
        }

        public override GetOrderCollectionResult Execute(IUnitOfWork unitOfWork, GetOrderCollectionParameter parameter, GetOrderCollectionResult result)
        {
            // True sends later handlers down the job-definition, job and data-set mapping path;
            // false leaves GetStoredCollectionQuery to build the orders.
            result.IsRealTime = this.orderHistorySettings.UseRealTimeCalls;
            result.ShowErpOrderNumber = this.orderHistorySettings.ShowErpOrderNumber;

            result.GetOrderLines = parameter.GetOrderLines;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
