/*
 * Checks the supplied password with the authentication service, unless the sign-in comes from an
 * external identity, and stops the chain with an error on mismatch; otherwise control passes on
 * with the result unchanged. The wording of the error follows the storefront setting that decides
 * whether user names are email addresses.
 */
using System;
using Jalnotec.Account.Services.Handlers.AddSessionHandler;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Account.SystemSettings;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Account.Services.Handlers.AddSessionHandler
{
    [DependencyName("ValidateAuthentication")]
    public sealed class ValidateAuthentication : HandlerBase<AddSessionParameter, AddSessionResult>
    {
        private readonly IAuthenticationService authenticationService;
        /// <summary>
        /// Lazy, so the settings are only loaded when a failed password check needs them to pick
        /// the message.
        /// </summary>
        private readonly Lazy<StorefrontSecuritySettings> storefrontSecuritySettings;

        public ValidateAuthentication(IAuthenticationService authenticationService, Lazy<StorefrontSecuritySettings> storefrontSecuritySettings)
        {
            this.authenticationService = authenticationService;
            this.storefrontSecuritySettings = storefrontSecuritySettings;
        }

        public override int Order => 550;

        public override AddSessionResult Execute(IUnitOfWork unitOfWork, AddSessionParameter parameter, AddSessionResult result)
        {
            // For an external identity the && short-circuits, so ValidateUser is never called and
            // Password is never read.
            if (!parameter.IsExternalIdentity && !this.authenticationService.ValidateUser(parameter.UserName, parameter.Password))
            {
                // With UseEmailAsUserName true the email/password wording is chosen, otherwise the
                // user-name/password wording.
                return this.CreateErrorServiceResult<AddSessionResult>(result, SubCode.UserPasswordDoesNotMatch, this.storefrontSecuritySettings.Value.UseEmailAsUserName ? MessageProvider.Current.SignInInfo_EmailPassword_Combination : MessageProvider.Current.SignInInfo_UserNamePassword_Combination);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
