/*
 * Makes an IdentityServer3 service factory use the local UserService as its user service. It also
 * registers the locator, the unit-of-work factory, the identity user manager and store, and the
 * database context alongside it.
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

            // Registers the existing DependencyLocator.Current instance rather than a type, so
            // every resolution yields that same object.
            factory.Register(new Registration<IDependencyLocator>(DependencyLocator.Current));
            factory.Register(new Registration<IUnitOfWorkFactory, UnitOfWorkFactory>());
            factory.Register(new Registration<IdentityUserManager>());
            factory.Register(new Registration<IdentityUserStore>());
            // A factory delegate captures connectionString, so each resolution builds a context
            // with that string.
            factory.Register(new Registration<IdentityDbContext>(resolver => new IdentityDbContext(connectionString)));
        }
    }
}
