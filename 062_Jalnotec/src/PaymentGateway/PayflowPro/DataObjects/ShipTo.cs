/*
 * Holds shipping name, address and email; the ShipTo prefix stays in each key, so ObjectHelper
 * sends ShipToZip as SHIPTOZIP.
 */
namespace Jalnotec.PaymentGateway.PayflowPro.DataObjects
{
    public class ShipTo : IBaseAuthorizedDotNetObject
    {
        public string ShipToFirstName { get; set; }
        public string ShipToLastName { get; set; }
        public string ShipToCity { get; set; }
        public string ShipToState { get; set; }
        public string ShipToZip { get; set; }
        public string ShipToStreet { get; set; }
        public string ShipToEmail { get; set; }
    }
}
