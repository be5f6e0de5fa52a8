/*
 * Service with one call that turns on using email as the user name.
 */
namespace Jalnotec.Account.SystemSettings
{
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IStorefrontSecuritySettingsService : IDependency
    {
        void SetUseEmailAsUserName();
    }
}
