/*
 * Draws the submitted cart's remaining balance from its gift cards, one card at a time, as
 * GiftCardTransactions linked to the order. Nothing is recorded when the gift card settings say to
 * ignore transactions, and other statuses pass straight through.
 */
using System.Linq;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Handlers
{
    [DependencyName("UpdateCartSubmitProcessGiftCardTransactionHandler")]
    public class UpdateCartSubmitProcessGiftCardTransactionHandler : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        protected readonly ICustomerOrderUtilities CustomerOrderUtilities;
        protected readonly GiftCardsSettings GiftCardsSettings;

        public override int Order => 1250;

        public UpdateCartSubmitProcessGiftCardTransactionHandler(ICustomerOrderUtilities customerOrderUtilities, GiftCardsSettings giftCardsSettings)
        {
            CustomerOrderUtilities = customerOrderUtilities;
            GiftCardsSettings = giftCardsSettings;
        }

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            if (!parameter.Status.EqualsIgnoreCase("Submitted"))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            var customerOrder = result.GetCartResult.Cart;

            if (GiftCardsSettings.IgnoreTransactions)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The total due is read again inside the loop for each card.
            foreach (var giftCard in customerOrder.GiftCards)
            {
                var giftCardTransaction = new GiftCardTransaction();
                var totalDue = CustomerOrderUtilities.GetOrderTotalDue(customerOrder);
                // The available balance is the card's face amount minus the sum of its existing
                // transactions.
                var amountAvailable = giftCard.Amount - giftCard.GiftCardTransactions.Sum(x => x.Amount);
                // Each card takes the smaller of the total due and its balance. For example, 80
                // due with 50 available takes 50, and 30 due with 50 available takes 30.
                giftCardTransaction.Amount = totalDue > amountAvailable ? amountAvailable : totalDue;

                // A zero amount, such as a used-up card or nothing left due, adds no transaction.
                if (giftCardTransaction.Amount == decimal.Zero)
                {
                    continue;
                }

                giftCard.GiftCardTransactions.Add(giftCardTransaction);
                giftCardTransaction.CustomerOrder = customerOrder;
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
