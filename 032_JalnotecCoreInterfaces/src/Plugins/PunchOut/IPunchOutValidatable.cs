/*
 * Exposes three read-only strings: from and sender identities and a secret word.
 */
namespace Jalnotec.Core.Interfaces.Plugins.PunchOut
{
    public interface IPunchOutValidatable
    {
        string FromIdentity { get; }

        string SenderIdentity { get; }

        string SecretWord { get; }
    }
}
