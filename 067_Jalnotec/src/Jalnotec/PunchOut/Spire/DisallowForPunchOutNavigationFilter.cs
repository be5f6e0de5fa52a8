/*
 * Blocks normal navigation while a PunchOut session exists. Apply asks the pipeline for the
 * current session and, if one is returned, hides the link and sends a 302 redirect to the site
 * root. The navigation parameter itself is never read.
 */
namespace Jalnotec.PunchOut.Spire
{
    using System.Net;
    using Jalnotec.Core.Spire;
    using Jalnotec.PunchOut.Services.Pipelines;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;

    public sealed class DisallowForPunchOutNavigationFilter : BaseNavigationFilter
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public DisallowForPunchOutNavigationFilter(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override NavigationFilterResult Apply(NavigationFilterParameter parameter)
        {
            var punchOutSession = this.punchOutPipeline.GetPunchOutSession(new GetPunchOutSessionParameter()).PunchOutSession;
            if (punchOutSession != null)
            {
                return new NavigationFilterResult
                {
                    DisplayLink = false,
                    RedirectTo = "/",
                    StatusCode = HttpStatusCode.Found
                };
            }

            // Without a session, this filter returns no result.
            return null;
        }
    }
}
