/*
 * Keeps e-mail addresses unique when the authentication service requires it or when the e-mail
 * address doubles as the user name. A changed, non-null Email is refused if any profile already
 * has it. After that, when unique e-mail is required, the resulting address is refused if more
 * than one profile holds it.
 */
namespace Jalnotec.Account.Services.Handlers.UpdateAccountHandler
{
    using System.Linq;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Account.SystemSettings;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("ValidateEmail")]
    public sealed class ValidateEmail : HandlerBase<UpdateAccountParameter, UpdateAccountResult>
    {
        private readonly IAuthenticationService authenticationService;
        private readonly StorefrontSecuritySettings storeFrontSecuritySettings;

        public ValidateEmail(IAuthenticationService authenticationService, StorefrontSecuritySettings storeFrontSecuritySettings)
        {
            this.authenticationService = authenticationService;
            this.storeFrontSecuritySettings = storeFrontSecuritySettings;
        }

        public override int Order
        {
            get
            {
                return 700;
            }
        }

        public override UpdateAccountResult Execute(IUnitOfWork unitOfWork, UpdateAccountParameter parameter, UpdateAccountResult result)
        {
            // Strings are compared with !=, which is ordinal, so a change in letter case alone
            // counts as a change and is checked.
            if (parameter.Email != null && result.GetAccountResult.UserProfile.Email != parameter.Email)
            {
                if (this.authenticationService.RequiresUniqueEmail() || this.storeFrontSecuritySettings.UseEmailAsUserName)
                {
                    // Any match refuses the new address. The profile being updated still stores
                    // its old address at this point, so it cannot match itself.
                    if (unitOfWork.GetTypedRepository<IUserProfileRepository>().GetTable().Any(o => o.Email.Equals(parameter.Email)))
                    {
                        return this.CreateErrorServiceResult(result, SubCode.AccountServiceEmailAlreadyExists, MessageProvider.Current.CreateNewAccountInfo_EmailAddress_AlreadyExists);
                    }
                }
            }

            // A null Email keeps the stored address, so this second check also catches an
            // unchanged address already shared with other profiles.
            string email = parameter.Email ?? result.GetAccountResult.UserProfile.Email;
            if (this.authenticationService.RequiresUniqueEmail())
            {
                // The limit is one, not zero, because the profile being updated may itself hold
                // this address. Example: the user plus one other holder counts 2 and is refused.
                if (unitOfWork.GetTypedRepository<IUserProfileRepository>().GetTable().Count(o => o.Email.Equals(email)) > 1)
                {
                    return this.CreateErrorServiceResult(result, SubCode.AccountServiceEmailAlreadyExists, MessageProvider.Current.CreateNewAccountInfo_EmailAddress_AlreadyExists);
                }
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
