/*
 * Specializes the generic punch-out disallow filter base for AccountSettingsPage; the constructor
 * only forwards the action result factory and punch-out pipeline to that base.
 */
using Jalnotec.Account.Content;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.PunchOut.Content
{
    public class AccountSettingsDisallowFilter : DisallowForPunchOutFilter<AccountSettingsPage>
    {
        public AccountSettingsDisallowFilter(IActionResultFactory actionResultFactory, IPunchOutPipeline punchOutPipeline) : base(actionResultFactory, punchOutPipeline)
        {
        }
    }
}
