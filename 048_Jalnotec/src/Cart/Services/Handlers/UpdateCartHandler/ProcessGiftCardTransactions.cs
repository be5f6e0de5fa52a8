/*
 * On submit, adds a gift card transaction to each gift card on the cart, unless settings say to
 * ignore gift card transactions. Each transaction takes the smaller of the card's remaining
 * balance and the order's total due. New transactions are attached to the card and the order
 * rather than saved here.
 */
using System.Linq;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartHandler
{
    [DependencyName("ProcessGiftCardTransactions")]
    public sealed class ProcessGiftCardTransactions : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        private readonly ICustomerOrderUtilities customerOrderUtilities;
        private readonly GiftCardsSettings giftCardsSettings;

        public ProcessGiftCardTransactions(
            ICustomerOrderUtilities customerOrderUtilities,
            GiftCardsSettings giftCardsSettings)
        {
            this.customerOrderUtilities = customerOrderUtilities;
            this.giftCardsSettings = giftCardsSettings;
        }

        public override int Order => 2700;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            if (!string.Equals(parameter.Status, "Submitted", System.StringComparison.OrdinalIgnoreCase))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            if (giftCardsSettings.IgnoreTransactions)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            var cart = result.GetCartResult.Cart;

            foreach (var giftCard in cart.GiftCards)
            {
                var giftCardTransaction = new Data.Entities.GiftCardTransaction();

                // Example: a card of 50 with 20 already used has 30 left; with 100 due the
                // transaction is 30, with 10 due it is 10.
                var totalDue = this.customerOrderUtilities.GetOrderTotalDue(cart);
                var amountDue = giftCard.Amount - giftCard.GiftCardTransactions.Sum(x => x.Amount);
                giftCardTransaction.Amount = (totalDue > amountDue) ? amountDue : totalDue;

                // Only an exact zero is skipped, such as a fully used card or nothing left due.
                if (giftCardTransaction.Amount == decimal.Zero)
                {
                    continue;
                }

                giftCard.GiftCardTransactions.Add(giftCardTransaction);
                giftCardTransaction.CustomerOrder = cart;
            }
            
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
