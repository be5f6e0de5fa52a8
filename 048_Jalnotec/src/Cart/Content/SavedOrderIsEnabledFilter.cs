/*
 * Enable check for saved-order pages. Execute returns the base class's not-enabled result when the
 * cart setting SavedOrdersEnabled is false, and null otherwise. The setting is read on every call
 * rather than captured when the filter is constructed.
 */
#pragma warning disable 1591

namespace Jalnotec.Cart.Content
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Mvc;

    public class SavedOrderIsEnabledFilter : IsEnabledFilter<SavedOrderPage>
    {
        protected readonly CartSettings CartSettings;

        public SavedOrderIsEnabledFilter(
            IActionResultFactory actionResultFactory, 
            IUnitOfWorkFactory unitOfWorkFactory, 
            CartSettings cartSettings) 
            : base(actionResultFactory, unitOfWorkFactory)
        {
            this.CartSettings = cartSettings;
        }

        public override FilterResult Execute(SavedOrderPage page)
        {
            return !this.CartSettings.SavedOrdersEnabled ? this.NotEnabledResult() : null;
        }
    }
}
