/*
 * Fills in the line count and total quantity ordered, then the count shown for the mini cart,
 * which takes one of those two according to the TotalCountDisplay setting. The utilities
 * dependency is lazy and is resolved on first use in Execute.
 */
namespace Jalnotec.Cart.Services.Handlers.GetCartHandler
{
    using System;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

    [DependencyName(nameof(PopulateCounts))]
    public sealed class PopulateCounts : HandlerBase<GetCartParameter, GetCartResult>
    {
        private readonly Lazy<ICustomerOrderUtilities> customerOrderUtilities;
        private readonly CartSettings cartSettings;

        public PopulateCounts(Lazy<ICustomerOrderUtilities> customerOrderUtilities, CartSettings cartSettings)
        {
            this.customerOrderUtilities = customerOrderUtilities;
            this.cartSettings = cartSettings;
        }

        public override int Order => 1200;

        public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
        {
            result.LineCount = customerOrderUtilities.Value.GetLineCount(result.Cart);
            result.TotalQtyOrdered = customerOrderUtilities.Value.GetTotalItemsOrdered(result.Cart);
            // With LineItemCount configured, a cart of two lines shows 2 whatever their
            // quantities; any other display type shows TotalQtyOrdered instead.
            result.TotalCountDisplay = cartSettings.TotalCountDisplay == MiniCartDisplayType.LineItemCount ? result.LineCount : result.TotalQtyOrdered;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
