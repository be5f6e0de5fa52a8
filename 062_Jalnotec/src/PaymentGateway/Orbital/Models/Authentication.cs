/*
 * Holds the authentication fields of Request3DSecure as four plain strings.
 */
namespace Jalnotec.PaymentGateway.Orbital.Models
{
    public class Authentication
    {
        public string AcceptVersions { get; set; }
        public string Channel { get; set; }
        public string Purpose { get; set; }
        public string RedirectResponseUrl { get; set; }
    }
}
