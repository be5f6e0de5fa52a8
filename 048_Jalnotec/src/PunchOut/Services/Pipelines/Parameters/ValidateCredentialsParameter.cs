/*
 * Carries the sender identity, from identity and secret word for a credential check, each as a
 * plain string with no default.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Microsoft.AspNetCore.Http;

namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    public class ValidateCredentialsParameter : PipeParameterBase
    {
        public string SenderIdentity
        {
            get;
            set;
        }

        public string FromIdentity
        {
            get;
            set;
        }

        public string SecretWord
        {
            get;
            set;
        }
    }
}
