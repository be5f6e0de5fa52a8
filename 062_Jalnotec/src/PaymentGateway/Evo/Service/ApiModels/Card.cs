/*
 * Card or wallet record serialized with Newtonsoft.Json, which honours these DataContract
 * attributes, so Id is written as "ID". A card holding only Id points to a saved wallet. A full
 * card carries the tokenized Account, an MMYY ExpDate, and the nested bill-to and holder.
 */
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Evo.Service.ApiModels
{
    [DataContract]
    public class Card
    {
        [DataMember(Name = "ID")]
        public string Id { get; set; }
        [DataMember]
        public string Tender { get; set; }
        [DataMember]
        public string Customer { get; set; }
        [DataMember]
        public string Account { get; set; }
        [DataMember]
        public string ExpDate { get; set; }
        [DataMember]
        public string CardName { get; set; }
        [DataMember]
        public bool IsSaveCard { get; set; }
        [DataMember]
        public Address Billto { get; set; }
        [DataMember]
        public CardHolder CardHolder { get; set; }
    }
}
