/*
 * Returns the accounts-receivable provider whose name is configured in AccountsReceivableSettings,
 * resolved through the dependency locator.
 */
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Customer;
using Jalnotec.Customers.SystemSettings;

namespace Jalnotec.Plugins.Customer
{
    public class AccountsReceivableProviderFactory : IAccountsReceivableProviderFactory
    {
        protected readonly IDependencyLocator DependencyLocator;
        protected readonly AccountsReceivableSettings AccountsReceivableSettings;
        
        public AccountsReceivableProviderFactory(IDependencyLocator dependencyLocator, AccountsReceivableSettings accountsReceivableSettings)
        {
            this.DependencyLocator = dependencyLocator;
            this.AccountsReceivableSettings = accountsReceivableSettings;
        }

        /// <summary>
        /// The setting is read on every call, not at construction, so the provider follows the
        /// settings object's current value; for example, "Generic" matches the provider tagged with
        /// that dependency name.
        /// </summary>
        public IAccountsReceivableProvider GetAccountsReceivableProvider()
        {
            return this.DependencyLocator.GetInstance<IAccountsReceivableProvider>(this.AccountsReceivableSettings.AccountsReceivableProvider);
        }
    }
}
