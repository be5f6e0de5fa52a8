/*
 * Marks the user found during credential validation as authenticated, under that user's UserName.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.ValidateCredentials
{
    public sealed class SetUserAsAuthenticated : IPipe<ValidateCredentialsParameter, ValidateCredentialsResult>, IMultiInstanceDependency
    {
        private readonly IAuthenticationService authenticationService;

        public SetUserAsAuthenticated(IAuthenticationService authenticationService)
        {
            this.authenticationService = authenticationService;
        }

        /// <inheritdoc />
        public int Order => 300;

        /// <inheritdoc />
        public ValidateCredentialsResult Execute(IUnitOfWork unitOfWork, ValidateCredentialsParameter parameter, ValidateCredentialsResult result)
        {
            // Depends on result.UserProfile having been filled, which ValidateFromIdentity does at
            // Order 100. A null UserProfile here throws a NullReferenceException.
            this.authenticationService.SetUserAsAuthenticated(result.UserProfile.UserName);

            return result;
        }
    }
}
