namespace Jalnotec.Plugins.PaymentGateway.Dtos
{
    /// <summary>
    /// Card data sent to a payment gateway.
    /// </summary>
    public class CreditCardDto
    {
        public string CardType { get; set; }

        public string CardHolderName { get; set; }

        public string CardNumber { get; set; }

        /// <summary>
        /// Month and year are plain integers; no range is enforced here.
        /// </summary>
        public int ExpirationMonth { get; set; }

        public int ExpirationYear { get; set; }

        public string SecurityCode { get; set; }
    }
}
