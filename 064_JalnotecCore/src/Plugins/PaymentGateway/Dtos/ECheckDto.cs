namespace Jalnotec.Core.Plugins.PaymentGateway.Dtos
{
    /// <summary>
    /// The bank account a shopper pays from by electronic check; a blank account number means no
    /// e-check payment was given.
    /// </summary>
    public class ECheckDto
    {
        public string AccountNumber { get; set; }
    }
}
