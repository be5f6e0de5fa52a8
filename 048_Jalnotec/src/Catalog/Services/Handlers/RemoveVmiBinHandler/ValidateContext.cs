/*
 * Stops the single-bin removal chain with a VmiNotEnabled error when VMI is switched off in the
 * order management settings. Its order of 500 is the lowest in this chain, so the check comes
 * before the bin is fetched (600) or archived (700).
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.Catalog.Services.Handlers.RemoveVmiBinHandler
{
    [DependencyName(nameof(ValidateContext))]
    public sealed class ValidateContext : HandlerBase<RemoveVmiBinParameter, RemoveVmiBinResult>
    {
        private readonly OrderManagementGeneralSettings orderManagementSettings;

        public ValidateContext(OrderManagementGeneralSettings orderManagementSettings)
        {
            this.orderManagementSettings = orderManagementSettings;
        }

        public override int Order => 500;

        public override RemoveVmiBinResult Execute(IUnitOfWork unitOfWork, RemoveVmiBinParameter parameter, RemoveVmiBinResult result)
        {
            // The setting is read each time Execute runs, from the settings object supplied
            // through the constructor.
            if (!this.orderManagementSettings.EnableVmi)
            {
                return this.CreateErrorServiceResult(result, SubCode.VmiNotEnabled, MessageProvider.Current.Vmi_VmiNotEnabled_BadRequest);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
