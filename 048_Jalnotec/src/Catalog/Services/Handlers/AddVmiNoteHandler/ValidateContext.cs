/*
 * Opens the add-VMI-note chain at Order 500. When the EnableVmi order-management setting is off,
 * it returns a VmiNotEnabled error, and the bin lookup, insert and response building at Orders 600
 * to 800 never run. When the setting is on, parameter and result go on unchanged.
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

namespace Jalnotec.Catalog.Services.Handlers.AddVmiNoteHandler
{
    [DependencyName(nameof(ValidateContext))]
    public sealed class ValidateContext : HandlerBase<AddVmiNoteParameter, AddVmiNoteResult>
    {
        private readonly OrderManagementGeneralSettings orderManagementSettings;

        public ValidateContext(OrderManagementGeneralSettings orderManagementSettings) => this.orderManagementSettings = orderManagementSettings;

        public override int Order => 500;

        public override AddVmiNoteResult Execute(IUnitOfWork unitOfWork, AddVmiNoteParameter parameter, AddVmiNoteResult result)
        {
            // Uses the same setting and message as the add-location ValidateContext, so both
            // features switch off together.
            if (!this.orderManagementSettings.EnableVmi)
            {
                return this.CreateErrorServiceResult(result, SubCode.VmiNotEnabled, MessageProvider.Current.Vmi_VmiNotEnabled_BadRequest);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
