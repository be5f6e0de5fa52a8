/*
 * Plain holder of three virtual, settable string properties, with no logic or validation of its
 * own.
 */
namespace Jalnotec.PunchOut.Models
{
    public class PunchOutProfileTransactionRequest
    {
        public virtual string FromIdentity { get; set; }

        public virtual string SenderIdentity { get; set; }

        public virtual string SecretWord { get; set; }
    }
}
