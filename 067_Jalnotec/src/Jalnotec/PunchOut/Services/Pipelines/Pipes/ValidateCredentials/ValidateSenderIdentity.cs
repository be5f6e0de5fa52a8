/*
 * Checks the sender identity of a PunchOut request with the same existence, lockout and
 * PunchOut-role tests as the From check, then authenticates it with the request's secret word.
 * Unlike ValidateFromIdentity, it keeps no user profile on the result. The first failing test
 * returns a validation error, and later tests do not run.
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
    public sealed class ValidateSenderIdentity : IPipe<ValidateCredentialsParameter, ValidateCredentialsResult>, IMultiInstanceDependency
    {
        private const string PunchOutRole = "PunchOut";

        private readonly IAuthenticationService authenticationService;

        public int Order { get; } = 200;

        public ValidateSenderIdentity(IAuthenticationService authenticationService)
        {
            this.authenticationService = authenticationService;
        }

        public ValidateCredentialsResult Execute(IUnitOfWork unitOfWork, ValidateCredentialsParameter parameter, ValidateCredentialsResult result)
        {
            // Only existence matters here; the found profile is discarded.
            if (unitOfWork.GetRepository<UserProfile>().GetTable().FirstOrDefault(o => o.UserName.Equals(parameter.SenderIdentity)) == null)
            {
                return result.CreateErrorPipelineResult(SubCode.ValidationError, "PunchOut Credentials are not valid. User not found. UserName: " + parameter.SenderIdentity + ".");
            }

            // Example: a sender in the role but locked out stops here and never reaches
            // ValidateUser.
            if (this.authenticationService.IsLockedOut(parameter.SenderIdentity))
            {
                return result.CreateErrorPipelineResult(SubCode.ValidationError, "PunchOut Credentials are not valid. User locked out. UserName: " + parameter.SenderIdentity + ".");
            }

            if (!this.authenticationService.IsUserInRole(parameter.SenderIdentity, "PunchOut"))
            {
                return result.CreateErrorPipelineResult(SubCode.ValidationError, "PunchOut Credentials are not valid. User not in required role. UserName: " + parameter.SenderIdentity + ". Role: " + "PunchOut" + ".");
            }

            // The secret word is tested last, only after the user is known, unlocked and in the
            // role, so those cases report their own message rather than an authentication error.
            if (!this.authenticationService.ValidateUser(parameter.SenderIdentity, parameter.SecretWord))
            {
                return result.CreateErrorPipelineResult(SubCode.ValidationError, "PunchOut Credentials are not valid. Error authenticating user. UserName: " + parameter.SenderIdentity + ".");
            }

            return result;
        }
    }
}
