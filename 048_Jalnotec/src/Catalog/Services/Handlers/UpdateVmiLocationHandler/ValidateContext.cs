/*
 * Stops the location-update chain with a VmiNotEnabled error when the EnableVmi order management
 * setting is off; otherwise it forwards the request unchanged.
 */
namespace Jalnotec.Catalog.Services.Handlers.UpdateVmiLocationHandler
{
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;

    [DependencyName(nameof(ValidateContext))]
    public sealed class ValidateContext : HandlerBase<UpdateVmiLocationParameter, UpdateVmiLocationResult>
    {
        /// <summary>
        /// Settings group supplied by the constructor; only EnableVmi is read.
        /// </summary>
        private readonly OrderManagementGeneralSettings orderManagementSettings;

        public ValidateContext(OrderManagementGeneralSettings orderManagementSettings)
        {
            this.orderManagementSettings = orderManagementSettings;
        }

        public override int Order
        {
            get
            {
                // 400 is below GetVmiLocation's 500, so the setting is checked before the location
                // service is called.
                return 400;
            }
        }
        public override UpdateVmiLocationResult Execute(IUnitOfWork unitOfWork, UpdateVmiLocationParameter parameter, UpdateVmiLocationResult result)
        {
            // The flag is read on every Execute call rather than copied into this handler.
            if (!orderManagementSettings.EnableVmi)
            {
                return CreateErrorServiceResult(result, SubCode.VmiNotEnabled, MessageProvider.Current.Vmi_VmiNotEnabled_BadRequest);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
