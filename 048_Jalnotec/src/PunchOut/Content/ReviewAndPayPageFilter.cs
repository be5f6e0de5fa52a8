/*
 * Redirects ReviewAndPayPage to the PunchOut requisition endpoint whenever a session exists, and
 * returns null otherwise. Unlike the DisallowForPunchOutFilter subclasses, it builds its
 * RedirectResult directly and does not set DisplayLink.
 */
using Jalnotec.Cart.Content;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.WebFramework.Content;
using System.Web.Mvc;

namespace Jalnotec.PunchOut.Content
{
    [DependencyOrder(100)]
    public class ReviewAndPayPageFilter : IFilter<ReviewAndPayPage>
    {
        protected readonly IPunchOutPipeline PunchOutPipeline;

        public ReviewAndPayPageFilter(IPunchOutPipeline punchOutPipeline)
        {
            this.PunchOutPipeline = punchOutPipeline;
        }

        public FilterResult Execute(ReviewAndPayPage page)
        {
            // The session is looked up on every call, so the redirect applies only while a
            // PunchOut session is present.
            var response = this.PunchOutPipeline.GetPunchOutSession(new GetPunchOutSessionParameter());

            if (response.PunchOutSession != null)
            {
                // The fixed relative path sends the buyer to the requisition endpoint rather than
                // to the home page.
                return new FilterResult { ReplacementAction = new RedirectResult("/api/v1/punchOut/porequisition") };
            }

            return null;
        }
    }
}
