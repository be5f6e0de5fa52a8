/*
 * Pipe input that carries the sender and from identities and a secret word to be checked.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    using Jalnotec.Core.Plugins.Pipelines;

    public class ValidateCredentialsParameter : PipeParameterBase
    {
        public string SenderIdentity { get; set; }

        public string FromIdentity { get; set; }

        public string SecretWord { get; set; }
    }
}
