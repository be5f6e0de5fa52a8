// Stand-in for ASP.NET Identity 2's OWIN part (assembly Microsoft.AspNet.Identity.Owin, not served): the
// per-request objects (context, user manager, sign-in manager) that startup asks to be made for each
// request and that the code takes from the request's OWIN context.
using System;
using Microsoft.AspNet.Identity;
using Microsoft.AspNet.Identity.Owin;
using Microsoft.Owin;
using Microsoft.Owin.Security;
using AppFunc = System.Func<System.Collections.Generic.IDictionary<string, object>, System.Threading.Tasks.Task>;

namespace Microsoft.AspNet.Identity.Owin
{
    public class IdentityFactoryOptions<T> where T : IDisposable
    {
    }

    public class SignInManager<TUser, TKey> : IDisposable where TUser : class, IUser<TKey> where TKey : IEquatable<TKey>
    {
        public SignInManager(UserManager<TUser, TKey> userManager, IAuthenticationManager authenticationManager)
        {
            this.UserManager = userManager;
            this.AuthenticationManager = authenticationManager;
        }

        public UserManager<TUser, TKey> UserManager { get; set; }

        public IAuthenticationManager AuthenticationManager { get; set; }

        public void Dispose()
        {
        }
    }

    public static class OwinContextExtensions
    {
        private const string KeyPrefix = "AspNet.Identity.Owin:";

        public static T Get<T>(this IOwinContext context) => context.Get<T>(KeyPrefix + typeof(T).AssemblyQualifiedName);

        public static IOwinContext Set<T>(this IOwinContext context, T value) => context.Set(KeyPrefix + typeof(T).AssemblyQualifiedName, value);

        public static TManager GetUserManager<TManager>(this IOwinContext context) => context.Get<TManager>();
    }
}

namespace Owin
{
    public static class AppBuilderExtensions
    {
        public static IAppBuilder CreatePerOwinContext<T>(this IAppBuilder app, Func<T> createCallback) where T : class, IDisposable
        {
            return app.CreatePerOwinContext<T>((options, context) => createCallback());
        }

        /// <summary>Makes the object anew for each request, when the request first reaches this point.</summary>
        public static IAppBuilder CreatePerOwinContext<T>(this IAppBuilder app, Func<IdentityFactoryOptions<T>, IOwinContext, T> createCallback) where T : class, IDisposable
        {
            var options = new IdentityFactoryOptions<T>();
            return app.Use(new Func<AppFunc, AppFunc>(next => environment =>
            {
                var context = new OwinContext(environment);
                context.Set(createCallback(options, context));
                return next(environment);
            }));
        }
    }
}
