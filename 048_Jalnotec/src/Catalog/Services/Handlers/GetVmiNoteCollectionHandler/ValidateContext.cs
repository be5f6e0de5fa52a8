/*
 * Ends the VMI note collection chain with a BadRequest error when VMI is disabled in
 * order-management settings; otherwise it hands off to the next handler.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiNoteCollectionHandler
{
    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<GetVmiNoteCollectionParameter, GetVmiNoteCollectionResult>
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
                // The Order of 500 is below GetVmiLocation's 550 and GetVmiBin's 600, so neither
                // lookup runs when VMI is off.
                return 500;
            }
        }

        public override GetVmiNoteCollectionResult Execute(IUnitOfWork unitOfWork, GetVmiNoteCollectionParameter parameter, GetVmiNoteCollectionResult result)
        {
            // Only the setting is tested; unlike the location collection guard, this guard makes
            // no user-profile check.
            if (!_orderManagementSettings.EnableVmi)
            {
                return this.CreateErrorServiceResult(result, SubCode.BadRequest, MessageProvider.Current.Vmi_VmiNotEnabled_BadRequest);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
