/*
 * Carries a success flag, a message and an access token, all set through the only constructor;
 * JavaScriptUrl is not set there and stays null until assigned.
 */
namespace Jalnotec.Core.Plugins.PaymentGateway.Dtos
{
    public class PaymetricDto
    {
        public PaymetricDto(bool success, string message, string accessToken)
        {
            this.Success     = success;
            this.Message     = message;
            this.AccessToken = accessToken;
        }

        public bool   Success     { get; set; }
        public string Message     { get; set; }
        public string AccessToken { get; set; }

        public string JavaScriptUrl { get; set; }
    }
}
