/*
 * Validates the new account's email. Its format must match the shared email pattern, and when the
 * authentication service requires unique emails, no existing user profile may already use it.
 * Either failure returns its own sub code and message and ends the chain.
 */
namespace Jalnotec.Account.Services.Handlers.AddAccountHandler
{
    using System;
    using System.Linq;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Common;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Repositories;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("ValidateEmail")]
    public sealed class ValidateEmail : HandlerBase<AddAccountParameter, AddAccountResult>
    {
        private readonly Lazy<IAuthenticationService> authenticationService;

        public ValidateEmail(Lazy<IAuthenticationService> authenticationService)
        {
            this.authenticationService = authenticationService;
        }

        public override int Order => 800;

        public override AddAccountResult Execute(IUnitOfWork unitOfWork, AddAccountParameter parameter, AddAccountResult result)
        {
            // Runs after SetParameters, so a guest is checked against its generated
            // "<guid>@guest.com" address.
            if (!RegularExpressionLibrary.IsValidEmail(parameter.Email))
            {
                return this.CreateErrorServiceResult(result, SubCode.CreateAccountEmailInvalid, MessageProvider.Current.UpdateAccountInfo_EmailAddress_ValidEmail);
            }

            if (this.authenticationService.Value.RequiresUniqueEmail())
            {
                // The check scans the user profile table with Equals on the email. It runs only
                // when unique emails are required, so otherwise duplicates are allowed at this
                // step.
                if (unitOfWork.GetTypedRepository<IUserProfileRepository>().GetTable().Any(o => o.Email.Equals(parameter.Email)))
                {
                    return this.CreateErrorServiceResult(result, SubCode.EmailAddressAlreadyExists, MessageProvider.Current.CreateNewAccountInfo_EmailAddress_AlreadyExists);
                }
            }

            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
