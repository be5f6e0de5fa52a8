/*
 * Rejects a single-count lookup with a BadRequest error when the EnableVmi setting is off.
 * Otherwise the call goes to the next handler unchanged.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiCountHandler
{
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<GetVmiCountParameter, GetVmiCountResult>
    {
        private readonly OrderManagementGeneralSettings _orderManagementSettings;

        public ValidateContext(OrderManagementGeneralSettings orderManagementSettings) => this._orderManagementSettings = orderManagementSettings;

        /// <summary>
        /// Order 500 is lower than the 600 of the GetVmiCount step in this namespace, which calls
        /// the count service.
        /// </summary>
        public override int Order => 500;

        public override GetVmiCountResult Execute(
          IUnitOfWork unitOfWork,
          GetVmiCountParameter parameter,
          GetVmiCountResult result)
        {
            // This branch returns without calling NextHandler, so no later handler of the chain
            // runs while VMI is disabled.
            if (!this._orderManagementSettings.EnableVmi)
                return this.CreateErrorServiceResult<GetVmiCountResult>(result, SubCode.BadRequest, MessageProvider.Current.Vmi_VmiNotEnabled_BadRequest);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
