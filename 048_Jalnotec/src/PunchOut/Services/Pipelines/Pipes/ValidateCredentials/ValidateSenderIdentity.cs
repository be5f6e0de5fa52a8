/*
 * Serves as the second credential check. The SenderIdentity must name an existing UserProfile that
 * is not locked out, holds the PunchOut role and passes ValidateUser with SecretWord. Each failed
 * step returns an InvalidParameter error result carrying the user name, and the first failure ends
 * the checks. The sender profile is used only for the lookup and is not written to the result.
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
    public sealed class ValidateSenderIdentity : IPipe<ValidateCredentialsParameter, ValidateCredentialsResult>, IMultiInstanceDependency
    {
        private readonly IAuthenticationService authenticationService;
        private const string PunchOutRole = "PunchOut";

        public ValidateSenderIdentity(IAuthenticationService authenticationService)
        {
            this.authenticationService = authenticationService;
        }

        /// <inheritdoc />
        public int Order => 200;

        /// <inheritdoc />
        public ValidateCredentialsResult Execute(IUnitOfWork unitOfWork, ValidateCredentialsParameter parameter, ValidateCredentialsResult result)
        {
            // A missing profile fails before the authentication service is asked anything about
            // that user name.
            var sender = unitOfWork.GetRepository<UserProfile>().GetTable().FirstOrDefault(o => o.UserName.Equals(parameter.SenderIdentity));

            if (sender == null)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, SubCode.InvalidParameter, $"PunchOut Credentials are not valid. User not found. UserName: {parameter.SenderIdentity}.");
            }

            if (this.authenticationService.IsLockedOut(parameter.SenderIdentity))
            {
                return PipelineHelper.CreateErrorPipelineResult(result, SubCode.InvalidParameter, $"PunchOut Credentials are not valid. User locked out. UserName: {parameter.SenderIdentity}.");
            }

            if (!this.authenticationService.IsUserInRole(parameter.SenderIdentity, PunchOutRole))
            {
                return PipelineHelper.CreateErrorPipelineResult(result, SubCode.InvalidParameter, $"PunchOut Credentials are not valid. User not in required role. UserName: {parameter.SenderIdentity}. Role: {PunchOutRole}.");
            }

            // The secret word is tested last, only once the user exists, is not locked out and
            // holds the role. The error message does not include the secret word.
            if (!this.authenticationService.ValidateUser(parameter.SenderIdentity, parameter.SecretWord))
            {
                return PipelineHelper.CreateErrorPipelineResult(result, SubCode.InvalidParameter, $"PunchOut Credentials are not valid. Error authenticating user. UserName: {parameter.SenderIdentity}.");
            }

            return result;
        }
    }
}
