/*
 * Wires IdentityServer3's factory to the custom UserService and registers the types it resolves.
 * These are the dependency locator, the unit-of-work factory, the identity user manager and store,
 * and an EF context bound to the given connection string.
 */
using IdentityServer3.Core.Configuration;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.IdentityServer.AspNetIdentity;
using Jalnotec.Plugins.Data;

namespace Jalnotec.IdentityServer
{
    public static class UserServiceExtensions
    {
        public static void ConfigureUserService(this IdentityServerServiceFactory factory, string connectionString)
        {
            factory.UserService = new Registration<IdentityServer3.Core.Services.IUserService, UserService>();
            // This hands over the existing DependencyLocator.Current object rather than a type for
            // the factory to construct.
            factory.Register<IDependencyLocator>(new Registration<IDependencyLocator>(DependencyLocator.Current));
            factory.Register<IUnitOfWorkFactory>(new Registration<IUnitOfWorkFactory, UnitOfWorkFactory>());
            factory.Register<IdentityUserManager>(new Registration<IdentityUserManager>());
            factory.Register<IdentityUserStore>(new Registration<IdentityUserStore>());
            // The lambda captures connectionString. Each resolution builds a new IdentityDbContext
            // from it.
            factory.Register<IdentityDbContext>(new Registration<IdentityDbContext>(resolver => new IdentityDbContext(connectionString)));
        }
    }
}
