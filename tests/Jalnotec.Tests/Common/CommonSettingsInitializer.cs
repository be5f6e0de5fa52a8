namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// net48 lacks this attribute; the compiler only needs its name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace Jalnotec.Tests.Common
{
    using System;
    using System.Runtime.CompilerServices;
    using Jalnotec.Common.Helpers;

    internal static class CommonSettingsInitializer
    {
        /// <summary>
        /// Under Mono the first touch of System.Web's hosting (as PathProvider does) swaps the
        /// configuration system for the web one, which has no appSettings outside a site. The
        /// helpers that read this assembly's App.config read it before any test runs.
        /// </summary>
        [ModuleInitializer]
        internal static void ReadAppSettings()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Jalnotec.Common.Providers.AppSettingProvider).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EncryptionHelper).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Jalnotec.Plugins.Emails.EmailService).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CertificateHelper).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Jalnotec.Core.Interfaces.Providers.SequencePrefixProvider).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Jalnotec.Core.Interfaces.Providers.ConnectionStringProvider).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Jalnotec.Core.Providers.PrivateConnectionStringProvider).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyberSource.Clients.SoapClient).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Avalara.AvaTax.RestClient.AvaTaxClient).TypeHandle);
            try
            {
                // Its error log opens the commerce database at once; without it only the geocoder's tests fail.
                RuntimeHelpers.RunClassConstructor(typeof(Jalnotec.Plugins.GeocoderProviders.GeocoderProviderFreeGeoip).TypeHandle);
            }
            catch (TypeInitializationException)
            {
            }

            // EF6 keeps the connection strings it finds at its first read ("name=Jalnotec.Commerce").
            RuntimeHelpers.RunClassConstructor(typeof(System.Data.Entity.DbContext).Assembly.GetType("System.Data.Entity.Internal.AppConfig").TypeHandle);
            System.Data.Common.DbProviderFactories.GetFactoryClasses();
        }
    }
}
