/*
 * Stops the single VMI location chain with a BadRequest error when VMI is disabled in
 * order-management settings; otherwise it passes straight to the next handler.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiLocationHandler
{
    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<GetVmiLocationParameter, GetVmiLocationResult>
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

        public override GetVmiLocationResult Execute(IUnitOfWork unitOfWork, GetVmiLocationParameter parameter, GetVmiLocationResult result)
        {
            // Only the setting is tested here; unlike the collection chain's guard, no
            // user-profile check is made. On failure, NextHandler is not called.
            if (!_orderManagementSettings.EnableVmi)
            {
                return this.CreateErrorServiceResult(result, SubCode.BadRequest, MessageProvider.Current.Vmi_VmiNotEnabled_BadRequest);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
