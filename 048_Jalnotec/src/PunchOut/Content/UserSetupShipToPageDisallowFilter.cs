/*
 * Applies the PunchOut disallow filter to UserSetupShipToPage, so a PunchOut session redirects it
 * home and sets DisplayLink false.
 */
using Jalnotec.Account.Content.UserAdministration;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.PunchOut.Content
{
    public class UserSetupShipToPageDisallowFilter : DisallowForPunchOutFilter<UserSetupShipToPage>
    {
        public UserSetupShipToPageDisallowFilter(IActionResultFactory actionResultFactory, IPunchOutPipeline punchOutPipeline) 
            : base(actionResultFactory, punchOutPipeline)
        {
        }
    }
}
