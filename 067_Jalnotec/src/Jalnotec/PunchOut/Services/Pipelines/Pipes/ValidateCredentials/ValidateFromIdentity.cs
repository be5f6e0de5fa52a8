/*
 * Checks the From identity of a PunchOut request: the user must exist, must not be locked out, and
 * must hold the PunchOut role. No password is checked here. The profile it finds is kept on the
 * result for SetUserAsAuthenticated, and each failure returns a validation error naming the user
 * and the check that failed.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.ValidateCredentials
{
    public sealed class ValidateFromIdentity : IPipe<ValidateCredentialsParameter, ValidateCredentialsResult>, IMultiInstanceDependency
    {
        private const string PunchOutRole = "PunchOut";

        private readonly IAuthenticationService authenticationService;

        public int Order { get; } = 100;

        public ValidateFromIdentity(IAuthenticationService authenticationService)
        {
            this.authenticationService = authenticationService;
        }

        public ValidateCredentialsResult Execute(IUnitOfWork unitOfWork, ValidateCredentialsParameter parameter, ValidateCredentialsResult result)
        {
            // Assigned before the null test, so on the not-found path result.UserProfile stays
            // null.
            result.UserProfile = unitOfWork.GetRepository<UserProfile>().GetTable().FirstOrDefault(o => o.UserName.Equals(parameter.FromIdentity));
            if (result.UserProfile == null)
            {
                return result.CreateErrorPipelineResult(SubCode.ValidationError, "PunchOut Credentials are not valid. User not found. UserName: " + parameter.FromIdentity + ".");
            }

            // Runs only for a user that exists, so a lockout message always refers to a real
            // profile.
            if (this.authenticationService.IsLockedOut(parameter.FromIdentity))
            {
                return result.CreateErrorPipelineResult(SubCode.ValidationError, "PunchOut Credentials are not valid. User locked out. UserName: " + parameter.FromIdentity + ".");
            }

            // Role is tested after lockout, so a user who is both locked out and outside the role
            // gets the lockout message.
            if (!this.authenticationService.IsUserInRole(parameter.FromIdentity, "PunchOut"))
            {
                return result.CreateErrorPipelineResult(SubCode.ValidationError, "PunchOut Credentials are not valid. User not in required role. UserName: " + parameter.FromIdentity + ". Role: " + "PunchOut" + ".");
            }

            return result;
        }
    }
}
