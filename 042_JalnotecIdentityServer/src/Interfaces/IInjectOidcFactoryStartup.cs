using IdentityServer3.Core.Configuration;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.IdentityServer.Interfaces
{
    /// <summary>
    /// Runs on the token server's service factory at its start, after the clients, scopes and user
    /// service are set.
    /// </summary>
    public interface IInjectOidcFactoryStartup : IExtension
    {
        void Execute(IdentityServerServiceFactory factory);
    }
}
