/*
 * Pairs a name with a code, both fixed at construction and sent under the keys name and code.
 */
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Bambora.Models
{
    [DataContract]
    public class ProfileFromToken
    {
        public ProfileFromToken(string name, string code)
        {
            this.Name = name;
            this.Code = code;
        }

        [DataMember(Name = "name")]
        public string Name { get; }

        [DataMember(Name = "code")]
        public string Code { get; }
    }
}
