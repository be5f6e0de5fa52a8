/*
 * Extends the header view preparer for PunchOut. It first lets the base class fill the header
 * model. Then, if the pipeline reports a PunchOut session, it replaces the sign-out text with the
 * translated "Cancel PunchOut" and points the sign-out return URL at the requisition endpoint with
 * operation=cancel. Outside a session the base output is left untouched. Only these two header
 * fields differ from the base behaviour.
 */
using Jalnotec.ContentLibrary.Providers;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.WebFramework.Routing;

namespace Jalnotec.PunchOut.Content
{
    /// <summary>
    /// Order 500 sets this preparer's place among registrations handled by the dependency ordering.
    /// </summary>
    [DependencyOrder(500)]
    public class HeaderViewPreparer : Jalnotec.ContentLibrary.Widgets.HeaderViewPreparer
    {
        /// <summary>
        /// Consulted on every PopulateViewModel call, so the header follows the current session.
        /// </summary>
        protected readonly IPunchOutPipeline PunchOutPipeline;

        public HeaderViewPreparer(ITranslationLocalizer translationLocalizer, ICatalogLinkProvider catalogLinkProvider, IPunchOutPipeline punchOutPipeline, IUnitOfWorkFactory unitOfWorkFactory, IUrlProvider urlProvider, SecuritySettings securitySettings, IUrlHelper urlHelper)
            : base(translationLocalizer, catalogLinkProvider, unitOfWorkFactory, urlProvider, securitySettings, urlHelper)
        {
            this.PunchOutPipeline = punchOutPipeline;
        }

        protected override void PopulateViewModel(HeaderViewDrop model, HeaderView header)
        {
            // The base class runs first so that the PunchOut values below overwrite its sign-out
            // text and URL rather than being overwritten by them.
            base.PopulateViewModel(model, header);

            var response = this.PunchOutPipeline.GetPunchOutSession(new GetPunchOutSessionParameter());
            if (response.PunchOutSession != null)
            {
                // We are in a PunchOut workflow, switch the "change customer" to "Cancel PunchOut" and change the url.
                model.SignOutText = this.T("Cancel PunchOut");
                // The relative URL reaches the PunchOut requisition endpoint, with
                // operation=cancel selecting the cancel path.
                model.SignOutReturnUrl = "/api/v1/punchOut/porequisition?operation=cancel";
            }
        }
    }
}
