namespace Jalnotec.Core.Plugins.PaymentGateway.Results
{
    using Jalnotec.Core.Plugins.PaymentGateway.Dtos;

    /// <summary>
    /// The card that the Paymetric frame tokenized, or the message of the failure; the card is null
    /// when IsSuccess is false.
    /// </summary>
    public class PaymetricResponsePacketTokenResult
    {
        public PaymetricResponsePacketTokenResult(bool isSuccess, string message, CreditCardDto creditCard)
        {
            this.IsSuccess = isSuccess;
            this.Message = message;
            this.CreditCard = creditCard;
        }

        public bool IsSuccess { get; }

        public string Message { get; }

        public CreditCardDto CreditCard { get; }
    }
}
