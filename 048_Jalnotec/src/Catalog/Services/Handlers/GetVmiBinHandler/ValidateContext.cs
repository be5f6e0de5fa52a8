/*
 * Rejects a single-bin lookup with a BadRequest error when the EnableVmi setting is off. Otherwise
 * the call moves on to the next handler untouched.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiBinHandler
{
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<GetVmiBinParameter, GetVmiBinResult>
    {
        private readonly OrderManagementGeneralSettings _orderManagementSettings;

        public ValidateContext(OrderManagementGeneralSettings orderManagementSettings) => this._orderManagementSettings = orderManagementSettings;

        /// <summary>
        /// Order 400 is lower than the 500 of the GetVmiBin step in this namespace, which is the
        /// step that calls the bin service.
        /// </summary>
        public override int Order => 400;

        public override GetVmiBinResult Execute(
          IUnitOfWork unitOfWork,
          GetVmiBinParameter parameter,
          GetVmiBinResult result)
        {
            // On this branch NextHandler is not called, so no later handler of the chain runs
            // while VMI is disabled.
            if (!this._orderManagementSettings.EnableVmi)
                return this.CreateErrorServiceResult<GetVmiBinResult>(result, SubCode.BadRequest, MessageProvider.Current.Vmi_VmiNotEnabled_BadRequest);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
