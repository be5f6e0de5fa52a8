/*
 * Payment source as Paystand returns it inside a Payment, with bank routing data, holder details,
 * Last4, billing address and status flags. Dropped and Verified are plain bools, so a reply
 * without them leaves false, and serializing always includes them.
 */
namespace Jalnotec.PaymentGateway.Paystand.Dto
{
    public class Source
    {
        public string Id { get; set; }

        public string AccountType { get; set; }

        public string BankName { get; set; }

        public string RoutingNumber { get; set; }

        public string NameOnAccount { get; set; }

        public string AccountHolderType { get; set; }

        public string Currency { get; set; }

        public string Country { get; set; }

        public string Last4 { get; set; }

        public string Fingerprint { get; set; }

        public string PayerId { get; set; }

        public Address BillingAddress { get; set; }

        public string ExternalId { get; set; }

        public bool Dropped { get; set; }

        public bool Verified { get; set; }

        public string Status { get; set; }
    }
}
