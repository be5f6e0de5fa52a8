/*
 * Ends the single VMI note chain with a BadRequest error when VMI is disabled in order-management
 * settings; otherwise it passes to the next handler.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiNoteHandler
{
    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<GetVmiNoteParameter, GetVmiNoteResult>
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
                // The Order of 500 is below GetVmiNote's 600, so the note collection service is
                // not called when VMI is off.
                return 500;
            }
        }

        public override GetVmiNoteResult Execute(IUnitOfWork unitOfWork, GetVmiNoteParameter parameter, GetVmiNoteResult result)
        {
            // Only the setting is tested; this guard makes no user-profile check.
            if (!_orderManagementSettings.EnableVmi)
            {
                return this.CreateErrorServiceResult(result, SubCode.BadRequest, MessageProvider.Current.Vmi_VmiNotEnabled_BadRequest);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
