/*
 * Last credential step (Order 300). It signs in the user profile that ValidateFromIdentity stored
 * on the result. The signed-in name is the From identity, not the sender identity whose secret
 * word ValidateSenderIdentity checked, so result.UserProfile must be set before this runs.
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

        public int Order { get; } = 300;

        public SetUserAsAuthenticated(IAuthenticationService authenticationService)
        {
            this.authenticationService = authenticationService;
        }

        public ValidateCredentialsResult Execute(IUnitOfWork unitOfWork, ValidateCredentialsParameter parameter, ValidateCredentialsResult result)
        {
            this.authenticationService.SetUserAsAuthenticated(result.UserProfile.UserName);
            return result;
        }
    }
}
