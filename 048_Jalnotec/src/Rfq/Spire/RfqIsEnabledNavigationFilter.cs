/*
 * Navigation filter that answers with a not-found result when the current user profile cannot
 * request quotes or when RFQ is disabled in settings, and with null when both checks pass.
 */
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Spire;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.Rfq.Spire
{
    public sealed class RfqIsEnabledNavigationFilter : BaseNavigationFilter
    {
        private IUserProfileUtilities userProfileUtilities;

        private RfqSettings rfqSettings;

        public RfqIsEnabledNavigationFilter(
            IUserProfileUtilities userProfileUtilities,
            RfqSettings rfqSettings)
        {
            this.userProfileUtilities = userProfileUtilities;
            this.rfqSettings = rfqSettings;
        }

        public override NavigationFilterResult Apply(NavigationFilterParameter parameter)
        {
            // The user check runs first. Both failures return the same not-found result, so the
            // caller cannot tell which one stopped navigation.
            if (userProfileUtilities.CanRequestQuote() is false)
            {
                return NotFoundResult();
            }

            if (rfqSettings.Enabled is false)
            {
                return NotFoundResult();
            }

            // Null is the outcome only when neither check failed.
            return null;
        }
    }
}
