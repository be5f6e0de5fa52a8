/*
 * Has the lowest Order here (500) and prepares the parameter for later handlers. It records
 * whether a signed-in user is adding the account, fills in generated credentials for guests and
 * activation accounts, and copies the email into the user name when the storefront uses emails as
 * user names.
 */
namespace Jalnotec.Account.Services.Handlers.AddAccountHandler
{
    using System;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Account.SystemSettings;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("SetParameters")]
    public sealed class SetParameters : HandlerBase<AddAccountParameter, AddAccountResult>
    {
        private readonly Lazy<IAuthenticationService> authenticationService;
        private readonly Lazy<StorefrontSecuritySettings> storeFrontSecuritySettings;

        public SetParameters(Lazy<IAuthenticationService> authenticationService, Lazy<StorefrontSecuritySettings> storeFrontSecuritySettings)
        {
            this.authenticationService = authenticationService;
            this.storeFrontSecuritySettings = storeFrontSecuritySettings;
        }

        public override int Order => 500;

        public override AddAccountResult Execute(IUnitOfWork unitOfWork, AddAccountParameter parameter, AddAccountResult result)
        {
            // A signed-in user in the site context means administration mode, which later handlers
            // check to skip steps or add checks.
            result.IsUserAdministration = SiteContext.Current.UserProfileDto != null;

            if (parameter.IsGuest)
            {
                parameter.UserName = Guid.NewGuid().ToString();
                parameter.Email = parameter.UserName + "@guest.com";
                parameter.Password = this.authenticationService.Value.GeneratePassword();
            }

            if (parameter.RequiresActivation)
            {
                parameter.Password = this.authenticationService.Value.GeneratePassword();
            }

            // Applied after the guest branch, so a guest ends up with the user name
            // "<guid>@guest.com", the same as its email.
            if (this.storeFrontSecuritySettings.Value.UseEmailAsUserName)
            {
                parameter.UserName = parameter.Email;
            }

            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
