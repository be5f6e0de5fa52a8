/*
 * Carries two identity strings and a secret word as virtual, settable properties with no
 * validation.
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
