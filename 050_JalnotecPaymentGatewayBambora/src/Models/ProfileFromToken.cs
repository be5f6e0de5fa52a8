/*
 * Token source for a new profile: a name and a code, fixed at construction and serialized as
 * "name" and "code".
 */
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
    [DataContract]
    public class ProfileFromToken
    {
        [DataMember(Name = "name")]
        public string Name { get; }

        [DataMember(Name = "code")]
        public string Code { get; }

        public ProfileFromToken(string name, string code)
        {
            this.Name = name;
            this.Code = code;
        }
    }
}
