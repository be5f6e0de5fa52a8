/*
 * While a punchout session is active, this filter blocks the navigation it is attached to: it
 * hides the link and sends the request to the site root with a 302. When no session is active, it
 * yields no result.
 */
using System.Net;
using Jalnotec.Core.Spire;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;

namespace Jalnotec.PunchOut.Spire
{
    public sealed class DisallowForPunchOutNavigationFilter : BaseNavigationFilter
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public DisallowForPunchOutNavigationFilter(
            IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override NavigationFilterResult Apply(NavigationFilterParameter parameter)
        {
            // A session counts as active when the pipeline, asked with a fresh empty parameter,
            // returns a non-null PunchOutSession.
            if (this.punchOutPipeline.GetPunchOutSession(new GetPunchOutSessionParameter()).PunchOutSession != null)
            {
                return new NavigationFilterResult
                {
                    DisplayLink = false,
                    RedirectTo = "/",
                    StatusCode = HttpStatusCode.Found
                };
            }

            // Null means this filter produces no redirect and no link change.
            return null;
        }
    }
}
