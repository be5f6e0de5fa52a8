/*
 * Swaps the header's sign-out link for a cancel link while a PunchOut session is active. The base
 * class fills the model first. Only when the session provider reports a session does the override
 * replace the sign-out text and return URL.
 */
using Jalnotec.Core.Interfaces.Data;

using Jalnotec.ContentLibrary.Pages;
using Jalnotec.WebFramework.Routing;

namespace Jalnotec.Punchout.Content
{
	using Jalnotec.Core.Interfaces.Dependency;

	[DependencyOrder(500)]
	public class HeaderPreparer : Jalnotec.ContentLibrary.Pages.HeaderPreparer
	{
		protected readonly ICurrentPunchOutSessionProvider CurrentPunchOutSessionProvider;

		public HeaderPreparer(
			IContextProvider contextProvider,
			ITranslationLocalizer translationLocalizer,
			ICatalogLinkProvider catalogLinkProvider,
			ICurrentPunchOutSessionProvider currentPunchOutSessionProvider,
            IUnitOfWorkFactory unitOfWorkFactory,
            IUrlProvider urlProvider) : base(contextProvider, translationLocalizer, catalogLinkProvider, unitOfWorkFactory, urlProvider)
		{
			CurrentPunchOutSessionProvider = currentPunchOutSessionProvider;
		}
		
		protected override void PopulateViewModel(HeaderViewModel model, Header header)
		{
			base.PopulateViewModel(model, header);

			if (CurrentPunchOutSessionProvider.HasPunchOutSession())
			{
				model.SignOutText = T("Cancel PunchOut");
				// The operation=cancel query is the value PunchOutPoRequisitionHandler checks,
				// case-insensitively, to build a cancel requisition.
				model.SignOutReturnUrl = "/punchout/punchoutsubmitporequisition.isch?operation=cancel";
			}
		}
	}
}
