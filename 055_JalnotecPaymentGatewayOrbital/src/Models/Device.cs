/*
 * Describes the payer's device; its browser details start with defaults, not null.
 */
namespace Jalnotec.PaymentGateway.Orbital.Models
{
    public class Device
    {
        public string Browser { get; set; }

        public BrowserDetails BrowserDetails { get; set; } = new BrowserDetails();

        public string IpAddress { get; set; }
    }
}
