/*
 * Validates the user name. When the authentication service allows only alphanumeric names, the
 * name must match that pattern, and no existing user profile may have the same natural key. A
 * duplicate is reported as an existing email when the storefront uses emails as user names, since
 * the name then is the email, and as an existing user name otherwise.
 */
namespace Jalnotec.Account.Services.Handlers.AddAccountHandler
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Account.SystemSettings;
    using Jalnotec.Common;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Repositories;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("ValidateUserName")]
    public sealed class ValidateUserName : HandlerBase<AddAccountParameter, AddAccountResult>
    {
        /// <summary>
        /// Taken directly rather than as Lazy, so both are resolved when the handler is built.
        /// </summary>
        private readonly IAuthenticationService authenticationService;
        private readonly StorefrontSecuritySettings storeFrontSecuritySettings;

        public ValidateUserName(IAuthenticationService authenticationService, StorefrontSecuritySettings storeFrontSecuritySettings)
        {
            this.authenticationService = authenticationService;
            this.storeFrontSecuritySettings = storeFrontSecuritySettings;
        }

        public override int Order => 900;

        public override AddAccountResult Execute(IUnitOfWork unitOfWork, AddAccountParameter parameter, AddAccountResult result)
        {
            if (this.authenticationService.AllowOnlyAlphanumericUserNames() && !RegularExpressionLibrary.IsOnlyAlphanumeric(parameter.UserName))
            {
                return this.CreateErrorServiceResult(result, SubCode.AlphanumericUsernameRequired, MessageProvider.Current.CreateNewAccountInfo_UserName_AllowOnlyAlphanumericUserNames);
            }

            // The lookup uses the name as set by SetParameters, so with UseEmailAsUserName it
            // checks the email value.
            var existingUserProfile = unitOfWork.GetTypedRepository<IUserProfileRepository>().GetByNaturalKey(parameter.UserName);

            if (existingUserProfile != null)
            {
                if (this.storeFrontSecuritySettings.UseEmailAsUserName)
                {
                    // Email-as-user-name mode returns the same sub code and message as
                    // ValidateEmail's duplicate check.
                    return this.CreateErrorServiceResult(result, SubCode.EmailAddressAlreadyExists, MessageProvider.Current.CreateNewAccountInfo_EmailAddress_AlreadyExists);
                }

                return this.CreateErrorServiceResult(result, SubCode.UsernameAlreadyExists, MessageProvider.Current.CreateNewAccountInfo_UserName_AlreadyExists);
            }

            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
