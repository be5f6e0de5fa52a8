/*
 * Serves as the first credential check for a punch-out request. It finds the UserProfile whose
 * UserName equals FromIdentity and stores it on the result. It then requires that account not to
 * be locked out and to hold the PunchOut role. Each failed check returns an InvalidParameter error
 * result naming the user. No password is checked here; among the shown pipes only
 * ValidateSenderIdentity tests a secret word.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.ValidateCredentials
{
    public sealed class ValidateFromIdentity : IPipe<ValidateCredentialsParameter, ValidateCredentialsResult>, IMultiInstanceDependency
    {
        private readonly IAuthenticationService authenticationService;
        /// <summary>
        /// This is the same role name that ValidateSenderIdentity uses, and both pipes demand it.
        /// </summary>
        private const string PunchOutRole = "PunchOut";

        public ValidateFromIdentity(IAuthenticationService authenticationService)
        {
            this.authenticationService = authenticationService;
        }

        /// <inheritdoc />
        public int Order => 100;

        /// <inheritdoc />
        public ValidateCredentialsResult Execute(IUnitOfWork unitOfWork, ValidateCredentialsParameter parameter, ValidateCredentialsResult result)
        {
            // The profile is stored before the checks run, so it stays on the result even when a
            // later check fails.
            result.UserProfile = unitOfWork.GetRepository<UserProfile>().GetTable().FirstOrDefault(o => o.UserName.Equals(parameter.FromIdentity));

            if (result.UserProfile == null)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, SubCode.InvalidParameter, $"PunchOut Credentials are not valid. User not found. UserName: {parameter.FromIdentity}.");
            }

            // Lockout and role are checked by user name through the authentication service, not on
            // the loaded profile.
            if (this.authenticationService.IsLockedOut(parameter.FromIdentity))
            {
                return PipelineHelper.CreateErrorPipelineResult(result, SubCode.InvalidParameter, $"PunchOut Credentials are not valid. User locked out. UserName: {parameter.FromIdentity}.");
            }

            if (!this.authenticationService.IsUserInRole(parameter.FromIdentity, PunchOutRole))
            {
                return PipelineHelper.CreateErrorPipelineResult(result, SubCode.InvalidParameter, $"PunchOut Credentials are not valid. User not in required role. UserName: {parameter.FromIdentity}. Role: {PunchOutRole}.");
            }

            return result;
        }
    }
}
