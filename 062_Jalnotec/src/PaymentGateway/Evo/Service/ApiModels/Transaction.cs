/*
 * Request body for a transaction call. SerializeRequest drops null members, so a new sale sends
 * Amount, Currency, SetupId, Customer, Card, Tender, Type and Shipto. A capture, void or credit
 * sends only Amount, Type and ReferenceKey. Amount is a non-nullable decimal, so it is always
 * written.
 */
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Evo.Service.ApiModels
{
    [DataContract]
    public class Transaction
    {
        [DataMember]
        public string Key { get; set; }

        [DataMember]
        public decimal Amount { get; set; }

        [DataMember]
        public string Customer { get; set; }

        [DataMember]
        public string Currency { get; set; }

        [DataMember]
        public Card Card { get; set; }

        [DataMember]
        public string SetupId { get; set; }

        [DataMember]
        public string Tender { get; set; }

        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public Address Shipto { get; set; }

        [DataMember]
        public string ReferenceKey { get; set; }

        [DataMember]
        public string ReqTrxTag { get; set; }

        [DataMember]
        public Response TrxResponse { get; set; }
    }
}
