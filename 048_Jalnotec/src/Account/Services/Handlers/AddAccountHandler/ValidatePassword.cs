/*
 * Checks the requested password with the authentication service before any account is created,
 * stopping the AddAccount chain with AccountPasswordLengthInvalid when the service rejects it.
 */
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Account.Services.Handlers.AddAccountHandler
{
    [DependencyName("ValidatePassword")]
    public sealed class ValidatePassword : HandlerBase<AddAccountParameter, AddAccountResult>
    {
        private readonly IAuthenticationService authenticationService;

        public ValidatePassword(IAuthenticationService authenticationService)
        {
            this.authenticationService = authenticationService;
        }

        /// <summary>
        /// This is the lowest Order of the AddAccount handlers here: AddAccount uses 1100 and
        /// SetAdditionalValues uses 1200.
        /// </summary>
        public override int Order => 1000;

        public override AddAccountResult Execute(IUnitOfWork unitOfWork, AddAccountParameter parameter, AddAccountResult result)
        {
            // Whatever rule the service rejects, the sub code is always
            // AccountPasswordLengthInvalid and the message is the generic requirements text.
            if (!this.authenticationService.IsValidPassword(parameter.Password))
                return this.CreateErrorServiceResult(result, SubCode.AccountPasswordLengthInvalid, MessageProvider.Current.ChangePasswordInfo_Password_Not_Meet_Requirements);

            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
