/*
 * Serves the mobile app's settings and content requests by resolving a handler from the handler
 * factory for each parameter and result type pair and running it. Each call gets a unit of work
 * from the unit of work factory and a new empty result, which the handlers fill and return.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.MobileApp.Services.Parameters;
using Jalnotec.MobileApp.Services.Results;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.MobileApp.Services
{
    public class MobileService : ServiceBase, IMobileService
    {
        protected readonly IHandlerFactory HandlerFactory;

        public MobileService(
            IUnitOfWorkFactory unitOfWorkFactory,
            IHandlerFactory handlerFactory)
            : base(unitOfWorkFactory)
        {
            this.HandlerFactory = handlerFactory;
        }

        public GetMobileAppSettingsResult GetSettings(GetSettingsParameter parameter)
        {
            IHandler<GetSettingsParameter, GetMobileAppSettingsResult> handler = HandlerFactory.GetHandler<IHandler<GetSettingsParameter, GetMobileAppSettingsResult>>();

            // The handler's return value goes straight back to the caller.
            return handler.Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetMobileAppSettingsResult());
        }

        public GetMobileContentResult GetMobileContent(GetMobileContentParameter parameter)
        {
            IHandler<GetMobileContentParameter, GetMobileContentResult> handler = HandlerFactory.GetHandler<IHandler<GetMobileContentParameter, GetMobileContentResult>>();

            return handler.Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetMobileContentResult());
        }
    }
}
