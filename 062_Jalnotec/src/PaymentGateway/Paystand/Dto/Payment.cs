/*
 * Paystand payment, used both as the create request and as the parsed reply. On the way out only
 * Amount, Currency and TokenId are set, and the client's serializer drops null members, so the
 * rest stay out of the request body. From the reply, the gateway reads Id, PayerId and TokenId.
 */
using System.Collections.Generic;

namespace Jalnotec.PaymentGateway.Paystand.Dto
{
    public class Payment : BaseModel
    {
        /// <summary>
        /// Non-nullable, so it is always serialized, as 0 when unset.
        /// </summary>
        public decimal Amount { get; set; }

        public string Currency { get; set; }

        public string SettlementAmount { get; set; }

        public string SettlementCurrency { get; set; }

        public string SourceId { get; set; }

        public string SourceType { get; set; }

        public string AssuretyPosted { get; set; }

        public string Status { get; set; }

        public string OwnerId { get; set; }

        public string PayerId { get; set; }

        public Bank Bank { get; set; }

        public Card Card { get; set; }

        public Payer Payer { get; set; }

        public Source Source { get; set; }

        public List<Hold> Holds { get; set; }

        public List<CustomValue> CustomValues { get; set; }

        public string AccountKey { get; set; }

        public string AccountId { get; set; }

        public string BalanceChangeId { get; set; }

        public string CardId { get; set; }

        public string TokenId { get; set; }

        public string BankId { get; set; }
    }
}
