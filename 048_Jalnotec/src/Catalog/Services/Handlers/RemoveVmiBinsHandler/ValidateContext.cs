/*
 * Stops the batch removal chain with a VmiNotEnabled error when VMI is switched off in the order
 * management settings. Its order of 500 is lower than those of GetVmiBins (600) and RemoveVmiBins
 * (700). The check therefore comes before any bin is loaded or archived, and it matches the
 * single-bin ValidateContext.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.Catalog.Services.Handlers.RemoveVmiBinsHandler
{
    [DependencyName(nameof(ValidateContext))]
    public sealed class ValidateContext : HandlerBase<BatchRemoveVmiBinParameter, BatchRemoveVmiBinResult>
    {
        private readonly OrderManagementGeneralSettings orderManagementSettings;

        public ValidateContext(OrderManagementGeneralSettings orderManagementSettings)
        {
            this.orderManagementSettings = orderManagementSettings;
        }

        public override int Order => 500;

        public override BatchRemoveVmiBinResult Execute(IUnitOfWork unitOfWork, BatchRemoveVmiBinParameter parameter, BatchRemoveVmiBinResult result)
        {
            // The same setting and error message as in the single-bin removal chain.
            if (!this.orderManagementSettings.EnableVmi)
            {
                return this.CreateErrorServiceResult(result, SubCode.VmiNotEnabled, MessageProvider.Current.Vmi_VmiNotEnabled_BadRequest);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
