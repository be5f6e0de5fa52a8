/*
 * Hides job quote navigation behind two checks. It returns a not-found result when the current
 * user profile cannot request quotes or when the RFQ settings have job quotes turned off.
 */
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Core.Spire;

namespace Jalnotec.JobQuote.Spire
{
    public sealed class JobQuotesIsEnabledNavigationFilter : BaseNavigationFilter
    {
        private readonly IUserProfileUtilities userProfileUtilities;

        private readonly RfqSettings rfqSettings;
        public JobQuotesIsEnabledNavigationFilter(IUserProfileUtilities userProfileUtilities, RfqSettings rfqSettings)
        {
            this.userProfileUtilities = userProfileUtilities;

            this.rfqSettings = rfqSettings;
        }

        public override NavigationFilterResult Apply(NavigationFilterParameter parameter)
        {
            if (!this.userProfileUtilities.CanRequestQuote())
            {
                return this.NotFoundResult();
            }

            if (!rfqSettings.JobQuoteEnabled)
            {
                return this.NotFoundResult();
            }

            // Both checks passed, so no filter result is produced.
            return null;
        }
    }
}
