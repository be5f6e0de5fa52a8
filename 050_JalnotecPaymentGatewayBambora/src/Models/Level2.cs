/*
 * Optional order tax data attached to a payment request. Both tax prices are carried as strings
 * rather than numbers.
 */
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
	[DataContract]
    public class Level2
    {
        [DataMember(Name = "customer_code")] 
        public string CustomerCode { get; set; }

        [DataMember(Name = "order_tax1_price")] 
        public string OrderTax1Price { get; set; }

        [DataMember(Name = "order_tax2_price")] 
        public string OrderTax2Price { get; set; }
    }
}
