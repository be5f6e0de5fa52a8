/*
 * Ship-to block filled only for American Express. Most fields come from the transaction's ship-to
 * address, while CustomerNumber and Country come from the cart's ShipTo; a blank email falls back
 * to the placing user's.
 */
namespace Jalnotec.PaymentGateway.Payeezy.ClientVersions.Soap.v11.Dto
{
    public class PayeezyRequestShipTo
    {
        public string Name { get; set; }

        public string CustomerNumber { get; set; }

        public string Address1 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Zip { get; set; }

        public string Country { get; set; }

        public string Email { get; set; }
        
        public string Phone { get; set; }
    }
}
