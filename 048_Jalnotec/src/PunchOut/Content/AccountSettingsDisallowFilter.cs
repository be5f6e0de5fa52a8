/*
 * Closes the generic disallow-for-punch-out filter over AccountSettingsPage and passes both
 * injected services straight to the base constructor, adding nothing else.
 */
using Jalnotec.Account.Content;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.PunchOut.Content
{
    public class AccountSettingsDisallowFilter : DisallowForPunchOutFilter<AccountSettingsPage>
    {
        public AccountSettingsDisallowFilter(IActionResultFactory actionResultFactory, IPunchOutPipeline punchOutPipeline)
            : base(actionResultFactory, punchOutPipeline)
        {
        }
    }
}
