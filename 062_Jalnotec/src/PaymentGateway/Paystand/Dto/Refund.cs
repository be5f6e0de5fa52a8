/*
 * Paystand refund request and reply. The gateway sends only Amount and Currency and posts them
 * under the original payment's refunds path.
 */
namespace Jalnotec.PaymentGateway.Paystand.Dto
{
    public class Refund : BaseModel
    {
        public decimal Amount { get; set; }

        public string Currency { get; set; }

        public decimal? SettlementAmount { get; set; }

        public string SettlementCurrency { get; set; }

        public string PaymentId { get; set; }

        public string BalanceChangeId { get; set; }

        public string Description { get; set; }
    }
}
