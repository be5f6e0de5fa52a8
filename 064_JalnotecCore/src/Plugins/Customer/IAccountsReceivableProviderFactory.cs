/*
 * A singleton that supplies the accounts-receivable provider and takes no arguments.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Customer
{
    public interface IAccountsReceivableProviderFactory : ISingletonLifetime
    {
        IAccountsReceivableProvider GetAccountsReceivableProvider();
    }
}
