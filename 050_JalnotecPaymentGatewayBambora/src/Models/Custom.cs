/*
 * Five free-form reference strings, ref1 through ref5, sent with payments and profiles and
 * returned on payment and profile responses.
 */
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
	[DataContract]
    public class Custom
    {
        [DataMember(Name = "ref1")] 
        public string Ref1 { get; set; }

        [DataMember(Name = "ref2")] 
        public string Ref2 { get; set; }

        [DataMember(Name = "ref3")] 
        public string Ref3 { get; set; }

        [DataMember(Name = "ref4")] 
        public string Ref4 { get; set; }

        [DataMember(Name = "ref5")] 
        public string Ref5 { get; set; }
    }
}
