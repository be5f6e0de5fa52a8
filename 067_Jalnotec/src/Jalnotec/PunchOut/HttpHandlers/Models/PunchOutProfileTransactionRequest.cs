/*
 * Holds the from and sender identities and the secret word of a profile transaction request,
 * exposed through IPunchOutValidatable.
 */
using Jalnotec.Core.Interfaces.Plugins.PunchOut;

namespace Jalnotec.PunchOut.HttpHandlers.Models
{
    public class PunchOutProfileTransactionRequest : IPunchOutValidatable
    {
        public virtual string FromIdentity { get; set; }

        public virtual string SenderIdentity { get; set; }
        
        public virtual string SecretWord { get; set; }
    }
}
