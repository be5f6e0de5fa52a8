namespace Jalnotec.PaymentGateway.Paystand.Dto
{
    /// <summary>
    /// The error of a payment or refund answer, written from its caller (PaymentGatewayPaystand): a
    /// description, and details with their own description and explanation.
    /// </summary>
    public class Error
    {
        public string Description { get; set; }

        public Details Details { get; set; }
    }
}
