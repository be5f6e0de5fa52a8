/*
 * Holds the authentication settings of a 3-D Secure request as plain strings.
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
