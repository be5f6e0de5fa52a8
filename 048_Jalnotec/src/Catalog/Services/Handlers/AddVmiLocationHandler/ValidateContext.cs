/*
 * Opens the add-VMI-location chain at Order 400, below GetCustomer's 500. When the
 * order-management setting EnableVmi is off, it stops the request with a VmiNotEnabled error
 * before any customer lookup or database write; otherwise it forwards parameter and result
 * unchanged.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Core.WebFramework;

namespace Jalnotec.Catalog.Services.Handlers.AddVmiLocationHandler
{
    [DependencyName(nameof(ValidateContext))]
    public sealed class ValidateContext : HandlerBase<AddVmiLocationParameter, AddVmiLocationResult>
    {
        /// <summary>
        /// The settings object is injected once, and EnableVmi is read on each Execute call rather
        /// than cached in the handler.
        /// </summary>
        private readonly OrderManagementGeneralSettings orderManagementSettings;

        public ValidateContext(OrderManagementGeneralSettings orderManagementSettings) => this.orderManagementSettings = orderManagementSettings;

        public override int Order => 400;

        public override AddVmiLocationResult Execute(IUnitOfWork unitOfWork, AddVmiLocationParameter parameter, AddVmiLocationResult result)
        {
            if (!this.orderManagementSettings.EnableVmi)
            {
                return this.CreateErrorServiceResult(result, SubCode.VmiNotEnabled, MessageProvider.Current.Vmi_VmiNotEnabled_BadRequest);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
