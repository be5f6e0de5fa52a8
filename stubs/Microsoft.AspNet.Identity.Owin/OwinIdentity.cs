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
        internal const string KeyPrefix = "AspNet.Identity.Owin:";

        /// <summary>The request's object of that type, made at its first use when startup asked for one per request.</summary>
        public static T Get<T>(this IOwinContext context)
        {
            var value = context.Get<object>(KeyPrefix + typeof(T).AssemblyQualifiedName);
            return value is Lazy<T> lazy ? lazy.Value : (T)value;
        }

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

        /// <summary>Gives each request its own object, made when the request first asks for it.</summary>
        public static IAppBuilder CreatePerOwinContext<T>(this IAppBuilder app, Func<IdentityFactoryOptions<T>, IOwinContext, T> createCallback) where T : class, IDisposable
        {
            var options = new IdentityFactoryOptions<T>();
            return app.Use(new Func<AppFunc, AppFunc>(next => environment =>
            {
                var context = new OwinContext(environment);
                context.Environment[OwinContextExtensions.KeyPrefix + typeof(T).AssemblyQualifiedName] = new Lazy<T>(() => createCallback(options, context));
                return next(environment);
            }));
        }
    }
}
