/*
 * Routes navigation to the requisition endpoint while a PunchOut session exists: a non-null
 * session from GetPunchOutSession yields a 302 redirect to /api/v1/punchOut/porequisition.
 * DisplayLink is not set, so it keeps its default value. The navigation parameter is not read.
 */
namespace Jalnotec.PunchOut.Spire
{
    using System.Net;
    using Jalnotec.Core.Spire;
    using Jalnotec.PunchOut.Services.Pipelines;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;

    public sealed class RedirectToPunchOutRequisitionNavigationFilter : BaseNavigationFilter
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public RedirectToPunchOutRequisitionNavigationFilter(IPunchOutPipeline punchOutPipeline)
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
                    StatusCode = HttpStatusCode.Found,
                    RedirectTo = "/api/v1/punchOut/porequisition"
                };
            }

            // No session means no filter result.
            return null;
        }
    }
}
