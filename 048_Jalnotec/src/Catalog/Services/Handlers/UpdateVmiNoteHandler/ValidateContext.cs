/*
 * Ends the note-update chain with a VmiNotEnabled error when the EnableVmi order management
 * setting is off; otherwise it passes the request on unchanged.
 */
namespace Jalnotec.Catalog.Services.Handlers.UpdateVmiNoteHandler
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
    public sealed class ValidateContext : HandlerBase<UpdateVmiNoteParameter, UpdateVmiNoteResult>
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
                // 500 is below GetVmiBin's 600, so the setting is checked before any bin is
                // loaded.
                return 500;
            }
        }

        public override UpdateVmiNoteResult Execute(IUnitOfWork unitOfWork, UpdateVmiNoteParameter parameter, UpdateVmiNoteResult result)
        {
            // The flag is read on each Execute call rather than copied into this handler.
            if (!orderManagementSettings.EnableVmi)
            {
                return CreateErrorServiceResult(result, SubCode.VmiNotEnabled, MessageProvider.Current.Vmi_VmiNotEnabled_BadRequest);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
