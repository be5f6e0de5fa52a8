namespace Jalnotec.Core.Plugins.PaymentGateway.Dtos
{
    /// <summary>
    /// Wraps only the client key that the Adyen web component needs.
    /// </summary>
    public class AdyenDto
    {
        public AdyenDto(string clientKey)
        {
            this.ClientKey = clientKey;
        }

        public string ClientKey { get; set; }
    }
}
