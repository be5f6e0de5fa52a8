/*
 * Copies the order history settings into the GetOrderCollection result, along with the caller's
 * GetOrderLines flag, before the later handlers need them. The real-time handlers at Order 450,
 * 500 and 525 branch on result.IsRealTime, which this handler sets at Order 400.
 */
namespace Jalnotec.Order.Services.Handlers
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;
    using Jalnotec.Order.SystemSettings;

    [DependencyName("GetOrderCollectionSettingsHandler")]
    public class GetOrderCollectionSettingsHandler : HandlerBase<GetOrderCollectionParameter, GetOrderCollectionResult>
    {
        protected readonly OrderHistorySettings OrderHistorySettings;

        public GetOrderCollectionSettingsHandler(OrderHistorySettings orderHistorySettings)
        {
            this.OrderHistorySettings = orderHistorySettings;
        }

        public override int Order => 400;

        public override GetOrderCollectionResult Execute(IUnitOfWork unitOfWork, GetOrderCollectionParameter parameter, GetOrderCollectionResult result)
        {
            // UseRealTimeCalls decides the path: when false, the job definition, execute-job and
            // data set mapping handlers each pass the result straight on.
            result.IsRealTime = this.OrderHistorySettings.UseRealTimeCalls;
            result.ShowErpOrderNumber = this.OrderHistorySettings.ShowErpOrderNumber;
            result.GetOrderLines = parameter.GetOrderLines;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
