/*
 * Implements the factory-startup hook with an empty Execute, so the IdentityServer service factory
 * is passed through unchanged.
 */
using IdentityServer3.Core.Configuration;

using Jalnotec.IdentityServer.Interfaces;

namespace Jalnotec.IdentityServer.Handlers
{
    internal class InjectOidcFactoryStartup : IInjectOidcFactoryStartup
    {
        public void Execute(IdentityServerServiceFactory factory)
        {
        }
    }
}
