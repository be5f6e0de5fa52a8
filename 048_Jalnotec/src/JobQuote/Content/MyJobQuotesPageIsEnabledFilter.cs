/*
 * Gate for job quote pages, registered under the dependency name IsEnabled. A page counts as
 * disabled when the current user cannot request quotes or the job quote setting is off.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.JobQuote.Content
{
    [DependencyName("IsEnabled")]
    public class MyJobQuotesPageIsEnabledFilter : IsEnabledFilter<JobQuotePage>
    {
        protected readonly IUserProfileUtilities UserProfileUtilities;
        protected readonly RfqSettings RfqSettings;

        public MyJobQuotesPageIsEnabledFilter(IActionResultFactory actionResultFactory, IUnitOfWorkFactory unitOfWorkFactory, IUserProfileUtilities userProfileUtilities, RfqSettings rfqSettings)
            : base(actionResultFactory, unitOfWorkFactory)
        {
            this.UserProfileUtilities = userProfileUtilities;
            this.RfqSettings = rfqSettings;
        }

        public override FilterResult Execute(JobQuotePage page)
        {
            // Both checks give the same not-enabled result; the user check runs first.
            if (!this.UserProfileUtilities.CanRequestQuote())
            {
                return this.NotEnabledResult();
            }

            if (!this.RfqSettings.JobQuoteEnabled)
            {
                return this.NotEnabledResult();
            }
            // A null result means neither check blocked the page.
            return null;
        }
    }
}
