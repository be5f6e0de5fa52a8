/*
 * Stops the bin count chain with a BadRequest error when VMI is turned off in the order management
 * settings. Otherwise it passes the call on unchanged.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiBinCountHandler
{
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<GetVmiBinCountParameter, GetVmiBinCountResult>
    {
        /// <summary>
        /// The settings object is supplied through the constructor, and EnableVmi is read on each
        /// call.
        /// </summary>
        private readonly OrderManagementGeneralSettings _orderManagementSettings;

        public ValidateContext(OrderManagementGeneralSettings orderManagementSettings) => this._orderManagementSettings = orderManagementSettings;

        /// <summary>
        /// Order 500 is lower than the 600 of the bin query step in this namespace.
        /// </summary>
        public override int Order => 500;

        public override GetVmiBinCountResult Execute(
          IUnitOfWork unitOfWork,
          GetVmiBinCountParameter parameter,
          GetVmiBinCountResult result)
        {
            // Returning the error result here skips NextHandler, so no later handler of this chain
            // runs for the call.
            if (!this._orderManagementSettings.EnableVmi)
                return this.CreateErrorServiceResult<GetVmiBinCountResult>(result, SubCode.BadRequest, MessageProvider.Current.Vmi_VmiNotEnabled_BadRequest);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
