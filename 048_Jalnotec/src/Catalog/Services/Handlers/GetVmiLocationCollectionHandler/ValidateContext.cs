/*
 * Guards the VMI location collection chain. It rejects the request when the current site context
 * has no user profile or when VMI is turned off in order-management settings; otherwise it passes
 * control to the next handler.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiLocationCollectionHandler
{
    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<GetVmiLocationCollectionParameter, GetVmiLocationCollectionResult>
    {
        private readonly OrderManagementGeneralSettings _orderManagementSettings;

        public ValidateContext(OrderManagementGeneralSettings orderManagementSettings)
        {
            _orderManagementSettings = orderManagementSettings;
        }

        public override int Order
        {
            get
            {
                return 400;
            }
        }

        public override GetVmiLocationCollectionResult Execute(IUnitOfWork unitOfWork, GetVmiLocationCollectionParameter parameter, GetVmiLocationCollectionResult result)
        {
            // The profile check comes first, so a caller without a profile gets the
            // InvalidCredentials/Forbidden error even when VMI is also disabled.
            if (SiteContext.Current.UserProfileDto == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.InvalidCredentials, MessageProvider.Current.Forbidden);
            }

            if (!_orderManagementSettings.EnableVmi)
            {
                // Both failures return without calling NextHandler, so the query and result
                // handlers do not run.
                return this.CreateErrorServiceResult(result, SubCode.BadRequest, MessageProvider.Current.Vmi_VmiNotEnabled_BadRequest);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
