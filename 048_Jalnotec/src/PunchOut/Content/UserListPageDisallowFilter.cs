/*
 * Applies the PunchOut disallow filter to UserListPage, redirecting it home with DisplayLink false
 * during a PunchOut session.
 */
using Jalnotec.Account.Content.UserAdministration;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.PunchOut.Content
{
    public class UserListPageDisallowFilter : DisallowForPunchOutFilter<UserListPage>
    {
        public UserListPageDisallowFilter(IActionResultFactory actionResultFactory, IPunchOutPipeline punchOutPipeline) 
            : base(actionResultFactory, punchOutPipeline)
        {
        }
    }
}
