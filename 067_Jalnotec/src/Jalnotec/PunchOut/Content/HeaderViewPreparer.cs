/*
 * Extends the content library's header view preparer so that, while a punch-out session is active,
 * the header's sign-out control shows the T result for "Cancel PunchOut" and returns to the
 * requisition submit handler with operation=cancel. Outside punch-out the base model is left as
 * built.
 */
using Jalnotec.ContentLibrary.Providers;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.WebFramework.Routing;

namespace Jalnotec.Punchout.Content
{
    [DependencyOrder(500)]
    public class HeaderViewPreparer : ContentLibrary.Widgets.HeaderViewPreparer
    {
        protected readonly ICurrentPunchOutSessionProvider CurrentPunchOutSessionProvider;

        public HeaderViewPreparer(ITranslationLocalizer translationLocalizer, ICatalogLinkProvider catalogLinkProvider, ICurrentPunchOutSessionProvider currentPunchOutSessionProvider, IUnitOfWorkFactory unitOfWorkFactory, IUrlProvider urlProvider, SecuritySettings securitySettings)
            : base(translationLocalizer, catalogLinkProvider, unitOfWorkFactory, urlProvider, securitySettings)
        {
            CurrentPunchOutSessionProvider = currentPunchOutSessionProvider;
        }

        protected override void PopulateViewModel(HeaderViewDrop model, HeaderView header)
        {
            // Base population runs first, so the two punch-out values set below overwrite whatever
            // the base put in those fields.
            base.PopulateViewModel(model, header);

            if (CurrentPunchOutSessionProvider.HasPunchOutSession())
            {
                model.SignOutText = T("Cancel PunchOut");
                model.SignOutReturnUrl = "/punchout/punchoutsubmitporequisition.isch?operation=cancel";
            }
        }
    }
}
