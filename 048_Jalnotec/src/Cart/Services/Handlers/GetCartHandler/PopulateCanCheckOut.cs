/*
 * Decides whether the cart can be checked out. CanCheckOut starts as true, and three independent
 * checks can only clear it: more lines than counted when line results are not fetched, a user who
 * can requisition, and pricing that is missing or stale.
 */
namespace Jalnotec.Cart.Services.Handlers.GetCartHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Common.Providers;

    [DependencyName(nameof(PopulateCanCheckOut))]
    public sealed class PopulateCanCheckOut : HandlerBase<GetCartParameter, GetCartResult>
    {
        private readonly CartSettings cartSettings;

        public PopulateCanCheckOut(CartSettings cartSettings)
        {
            this.cartSettings = cartSettings;
        }

        public override int Order => 1300;

        public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
        {
            result.CanCheckOut = true;

            // LineCount comes from PopulateCounts (Order 1200) and CanRequisition below from
            // PopulateUserData (Order 1000).
            if (!parameter.GetCartLineResults && result.Cart.OrderLines.Count > result.LineCount)
            {
                result.CanCheckOut = false;
            }

            if (result.CanRequisition)
            {
                result.CanCheckOut = false;
            }

            // Stale means older than now minus MinutesBeforeRecalculation: with 30 minutes and a
            // now of 12:00, a cart priced at 11:29 cannot check out and one priced at 11:31 can.
            if (!result.Cart.LastPricingOn.HasValue || result.Cart.LastPricingOn.Value < DateTimeProvider.Current.Now.AddMinutes(-cartSettings.MinutesBeforeRecalculation))
            {
                result.CanCheckOut = false;
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
