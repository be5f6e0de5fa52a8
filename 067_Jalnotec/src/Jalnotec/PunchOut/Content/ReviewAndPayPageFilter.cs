/*
 * Applies the same punch-out redirect as the checkout address filter to the review and pay page,
 * so during punch-out that page is replaced by the requisition submit path; with no session it
 * returns null. It does not derive from the shared disallow filter and leaves DisplayLink unset.
 */
using Jalnotec.Cart.Content;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.WebFramework.Content;
using System.Web.Mvc;
using Jalnotec.WebFramework.Routing;

namespace Jalnotec.Punchout.Content
{
    [DependencyOrder(100)]
    public class ReviewAndPayPageFilter : IFilter<ReviewAndPayPage>
    {
        protected readonly ICurrentPunchOutSessionProvider CurrentPunchOutSessionProvider;

        public ReviewAndPayPageFilter(ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
        {
            CurrentPunchOutSessionProvider = currentPunchOutSessionProvider;
        }

        public FilterResult Execute(ReviewAndPayPage page)
        {
            if (CurrentPunchOutSessionProvider.HasPunchOutSession())
            {
                return new FilterResult
                {
                    ReplacementAction = new RedirectResult("/punchout/punchoutsubmitporequisition.isch")
                };
            }

            return null;
        }
    }
}
