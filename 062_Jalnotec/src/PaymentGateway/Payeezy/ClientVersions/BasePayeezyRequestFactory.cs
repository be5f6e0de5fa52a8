/*
 * Holds the transaction-type codes given to the constructor and sorts a transaction type against
 * them. Capture, refund and void need an earlier transaction id, while authorize and purchase need
 * card data. It also writes expiry dates as a two-digit month followed by the last two digits of
 * the year, and checks card-type names through EqualsIgnoreCase.
 */
using System;

namespace Jalnotec.PaymentGateway.Payeezy.ClientVersions
{
    public class BasePayeezyRequestFactory
    {
        private readonly string authorize;
        
        private readonly string purchase;
        
        private readonly string capture;

        private readonly string refund;
        
        private readonly string @void;

        public BasePayeezyRequestFactory(
            string authorize, string purchase, string capture, string refund, string @void)
        {
            this.authorize = authorize;
            this.purchase = purchase;
            this.capture = capture;
            this.refund = refund;
            this.@void = @void;
        }
        
        public string CovertToPayeezyExpirationDateFormat(DateTime dateTime) 
            => dateTime.ToString("MMyy");

        public static bool IsVisa(string cardType) 
            => cardType.EqualsIgnoreCase("Visa");

        public static bool IsMastercard(string cardType)
            => cardType.EqualsIgnoreCase("Mastercard");

        public static bool IsAmericanExpress(string cardType)
            => cardType.EqualsIgnoreCase("American Express");

        /// <summary>
        /// Uses plain == on the codes, so case must match exactly. A type that matches no stored
        /// code returns false here and in RequiresCreditCard.
        /// </summary>
        public bool RequiresTransactionId(string transactionType)
            => transactionType == capture || transactionType == refund || transactionType == @void;

        public bool RequiresCreditCard(string transactionType)
            => transactionType == authorize || transactionType == purchase;
    }
}
