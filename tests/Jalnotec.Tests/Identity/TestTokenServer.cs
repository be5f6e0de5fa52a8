namespace Jalnotec.Tests.Identity
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
    using Jalnotec.IdentityServer;
    using Jalnotec.Tests.Common;
    using Jalnotec.Tests.Data;
    using Xunit;
    using Microsoft.Owin.Builder;
    using Microsoft.Owin.Security.DataProtection;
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
            // Its start reads each website's settings: websites that other tests made after the cache was built need it reloaded.
            TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();
            var app = NewAppBuilder();
            new IdentityServerStartupTask().Run(app, null);
            return (AppFunc)app.Build(typeof(AppFunc));
        });

        public static AppFunc Pipeline => Started.Value;
    
        /// <summary>An OWIN builder as the System.Web host makes it: its data protection is the machine key's (Katana's default, DPAPI, is Windows').</summary>
        public static AppBuilder NewAppBuilder()
        {
            var app = new AppBuilder();
            app.SetDataProtectionProvider(new MachineKeyProtectionProvider());
            return app;
        }

        private sealed class MachineKeyProtectionProvider : IDataProtectionProvider
        {
            public IDataProtector Create(params string[] purposes) => new MachineKeyProtector(purposes);
        }

        private sealed class MachineKeyProtector : IDataProtector
        {
            private readonly string[] purposes;

            public MachineKeyProtector(string[] purposes)
            {
                this.purposes = purposes;
            }

            public byte[] Protect(byte[] userData) => System.Web.Security.MachineKey.Protect(userData, this.purposes);

            public byte[] Unprotect(byte[] protectedData) => System.Web.Security.MachineKey.Unprotect(protectedData, this.purposes);
        }
    }
}
