/*
 * Result carrying the UserProfile set by a ValidateCredentials run.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Pipelines.Results
{
    public class ValidateCredentialsResult : PipeResultBase
    {
        public UserProfile UserProfile { get; set; }
    }
}
