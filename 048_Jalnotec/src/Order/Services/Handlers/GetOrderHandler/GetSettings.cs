/*
 * Seeds the result from the parameter and settings: the order history supplied by the caller,
 * whether real-time calls are used, the current microsite, and translated descriptions of the
 * active RmaReasonCode system list values. The real-time handlers test OrderHistory and
 * IsRealTime, so these two values decide whether the order is fetched through the integration job.
 */
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.Services.Results;
using Jalnotec.Order.SystemSettings;

namespace Jalnotec.Order.Services.Handlers.GetOrderHandler
{
    [DependencyName("GetSettings")]
    public sealed class GetSettings : HandlerBase<GetOrderParameter, GetOrderResult>
    {
        private readonly IEntityTranslationService entityTranslationService;
        private readonly OrderHistorySettings orderHistorySettings;

        public GetSettings(
            IEntityTranslationService entityTranslationService,
            OrderHistorySettings orderHistorySettings)
        {
            this.entityTranslationService = entityTranslationService;
            this.orderHistorySettings = orderHistorySettings;
        }

        public override int Order => 500;

        public override GetOrderResult Execute(IUnitOfWork unitOfWork, GetOrderParameter parameter, GetOrderResult result)
        {
            // This may be null. A null here, combined with real-time mode, is what activates the
            // real-time handlers.
            result.OrderHistory = parameter.OrderHistory;
            result.IsRealTime = this.orderHistorySettings.UseRealTimeCalls;
            result.MicroSite = SiteContext.Current.Microsite;
            result.ReturnReasons = unitOfWork.GetTypedRepository<ISystemListRepository>().GetActiveSystemListValues("RmaReasonCode").Select(o => this.entityTranslationService.TranslateProperty(o, p => p.Description)).ToList();
            
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
