/*
 * One field-level message from the gateway. ToString joins the two parts as "field: message" for
 * the response message lists.
 */
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
	[DataContract]
    public class Detail
    {
        [DataMember(Name = "field")] 
        public string Field { get; set; }

        [DataMember(Name = "message")] 
        public string Message { get; set; }

        public override string ToString() => this.Field + ": " + this.Message;
    }
}
