namespace Jalnotec.Tests.Identity
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Jalnotec.IdentityServer;
    using Jalnotec.Tests.Common;
    using Jalnotec.Tests.Data;
    using Xunit;
    using Owin;
    using AppFunc = System.Func<System.Collections.Generic.IDictionary<string, object>, System.Threading.Tasks.Task>;

    /// <summary>
    /// The token server as the site's start sets it up (IdentityServerStartupTask on an OWIN builder),
    /// started once, at the first sign-in test; it sets the issuer the tests use.
    /// </summary>
    internal static class TestTokenServer
    {
        private static readonly Lazy<AppFunc> Started = new Lazy<AppFunc>(() =>
        {
            // Makes App_Data/insiteidentity.pfx when it is missing.
            new CertificateHelperTests();
            // The start's container, which the token server's outside identity providers are read through.
            Assert.NotNull(TestDatabase.Locator);
            var app = new AppBuilder();
            new IdentityServerStartupTask().Run(app, null);
            return (AppFunc)app.Build(typeof(AppFunc));
        });

        public static AppFunc Pipeline => Started.Value;
    }
}
