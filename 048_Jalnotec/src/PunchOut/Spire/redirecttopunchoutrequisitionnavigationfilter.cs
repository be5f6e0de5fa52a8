/*
 * While a punchout session is active, this filter sends navigation to the punchout requisition
 * endpoint with a 302. Unlike the disallow filter, it leaves DisplayLink unset.
 */
using System.Net;
using Jalnotec.Core.Spire;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;

namespace Jalnotec.PunchOut.Spire
{
    public sealed class RedirectToPunchOutRequisitionNavigationFilter : BaseNavigationFilter
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public RedirectToPunchOutRequisitionNavigationFilter(
            IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override NavigationFilterResult Apply(NavigationFilterParameter parameter)
        {
            // The redirect carries no query string, so PoRequisitionAsync in PunchOutV1Controller
            // receives its default empty operation.
            if (this.punchOutPipeline.GetPunchOutSession(new GetPunchOutSessionParameter()).PunchOutSession != null)
            {
                return new NavigationFilterResult
                {
                    StatusCode = HttpStatusCode.Found,
                    RedirectTo = "/api/v1/punchOut/porequisition"
                };
            }

            // Without an active session, this filter returns no result.
            return null;
        }
    }
}
