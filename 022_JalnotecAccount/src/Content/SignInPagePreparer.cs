/*
 * Checks the identity server URL settings each time a sign-in page content item is prepared; the
 * constructor-injected validator is the only state used.
 */
namespace Jalnotec.Account.Content
{
    using Jalnotec.Core.Common;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.WebFramework.Content.Interfaces;

    public class SignInPagePreparer : IContentItemPreparer<SignInPage>, IDependency
    {
        protected readonly IIdentityServerUrlValidator IdentityServerUrlValidator;

        public SignInPagePreparer(IIdentityServerUrlValidator identityServerUrlValidator)
        {
            this.IdentityServerUrlValidator = identityServerUrlValidator;
        }

        public void Prepare(SignInPage contentItem)
        {
            // The content item itself is never read; validating settings is the whole preparation
            // step.
            this.IdentityServerUrlValidator.ValidateSettings();
        }
    }
}
