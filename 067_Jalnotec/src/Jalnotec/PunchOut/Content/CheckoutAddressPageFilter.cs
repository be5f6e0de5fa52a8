/*
 * During punch-out, replaces the checkout address page's action with a redirect to the punch-out
 * requisition submit handler, and otherwise returns null. Unlike the shared disallow filter it
 * never sets DisplayLink, so that field keeps whatever FilterResult defaults to.
 */
using System.Web.Mvc;
using Jalnotec.Cart.Content;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Routing;

namespace Jalnotec.Punchout.Content
{
    /// <summary>
    /// Ordered at 100, before this page's disallow filter (101), so its redirect is the one taken.
    /// </summary>
    [DependencyOrder(100)]
    public class CheckoutAddressPageFilter : IFilter<CheckoutAddressPage>
    {
        protected readonly ICurrentPunchOutSessionProvider CurrentPunchOutSessionProvider;

        public CheckoutAddressPageFilter(ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
        {
            CurrentPunchOutSessionProvider = currentPunchOutSessionProvider;
        }

        public FilterResult Execute(CheckoutAddressPage page)
        {
            // The provider is asked on every call rather than once, so a session that starts or
            // ends takes effect on the next page request.
            if (CurrentPunchOutSessionProvider.HasPunchOutSession())
            {
                return new FilterResult
                {
                    ReplacementAction = new RedirectResult("/punchout/punchoutsubmitporequisition.isch"),
                };
            }
            return null;
        }
    }
}
