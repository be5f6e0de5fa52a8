/*
 * Describes the card attached to a fetched profile: holder name, number, card type, and expiry
 * month and year.
 */
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
    [DataContract]
    public class GetProfileDefaultCard
    {
        [DataMember(Name = "name")]
        public string Name { get; set; }
        [DataMember(Name = "number")]
        public string Number { get; set; }
        /// <summary>
        /// Expiry month and year stay strings here, while ProfileFromCard takes them as ints.
        /// </summary>
        [DataMember(Name = "expiry_month")]
        public string ExpirationMonth { get; set; }
        [DataMember(Name = "expiry_year")]
        public string ExpirationYear { get; set; }
        [DataMember(Name = "card_type")]
        public string CardType { get; set; }
    }
}
