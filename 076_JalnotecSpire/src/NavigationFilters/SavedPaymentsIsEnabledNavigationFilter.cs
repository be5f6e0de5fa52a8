/*
 * A navigation filter that answers with the base class's not-found result when
 * EnableSavedCreditCards is off in the checkout settings. When saved cards are enabled it returns
 * null, so the filter produces no result of its own for the request.
 */
using Jalnotec.Core.Spire;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.Spire.NavigationFilters
{
    public sealed class SavedPaymentsIsEnabledNavigationFilter : BaseNavigationFilter
    {
        private readonly CheckoutSettings checkoutSettings;

        public SavedPaymentsIsEnabledNavigationFilter(CheckoutSettings checkoutSettings)
        {
            this.checkoutSettings = checkoutSettings;
        }

        public override NavigationFilterResult Apply(NavigationFilterParameter parameter)
        {
            if (!this.checkoutSettings.EnableSavedCreditCards)
            {
                return NotFoundResult();
            }

            return null;
        }
    }
}
