/*
 * Groups browser name, browser details and IP address. BrowserDetails starts as a default
 * instance.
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
