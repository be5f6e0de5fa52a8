/*
 * Holds the user profile that ValidateFromIdentity finds, which SetUserAsAuthenticated then signs
 * in.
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
