/*
 * Reply to wallet create and delete calls. Callers check Result and report Message when the check
 * fails.
 */
using System.Runtime.Serialization;

namespace Jalnotec.PaymentGateway.Evo.Service.ApiModels
{
    [DataContract]
    public class WalletResponse
    {
        [DataMember]
        public string Result { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
