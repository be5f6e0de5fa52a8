/*
 * Runs two current location providers against local HTTP servers started with python3 from the
 * stubs folder, each on a port picked by FreePort. CurrentLocationProviderByIp resolves the
 * "FreeGeoip" geocoder through GeocoderProviderFactory and a mocked IDependencyLocator, and
 * CurrentLocationProviderByShipTo resolves "Google" the same way. The geocoders read their URLs
 * and keys from SettingsGroupProvider.Current, a static that each test swaps for a mock while its
 * server runs and restores with ResetToDefault in finally. Each test waits for the port to accept
 * connections before calling the provider, then kills the server.
 */
namespace Jalnotec.Tests.Plugins
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net.Sockets;
    using System.Threading;
    using Jalnotec.Account.SystemSettings;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.GeocoderProvider;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Plugins.Caching;
    using Jalnotec.Plugins.CurrentLocationProviders;
    using Jalnotec.Plugins.GeocoderProviders;
    using Moq;
    using Xunit;

    /// <summary>
    /// The current location from the client's address ("ByIp") through the "FreeGeoip" geocoder,
    /// against its replacement stubs/FreeGeoip (the setting ApiUrl), and from the ship-to's address
    /// ("ByShipTo") through the "Google" geocoder, against stubs/GoogleGeocoder (the setting
    /// GoogleApiUrl), each started on a free port of 127.0.0.1.
    /// </summary>
    public class GeocoderTests
    {
        [Fact]
        public void ByIp_GeocodesTheClientsAddress_ThroughFreeGeoip()
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }

            var port = FreePort();
            // ApiUrl points the geocoder at the /json path of the local server on the chosen port.
            var settings = Mock.Of<FreeGeoipSettings>(o => o.ApiUrl == $"http://127.0.0.1:{port}/json" && o.ApiKey == "key");
            var provider = new Mock<SettingsGroupProvider>();
            provider.Setup(o => o.Get<FreeGeoipSettings>(It.IsAny<Guid?>())).Returns(settings);
            var unitOfWork = Mock.Of<IUnitOfWork>(o => o.GetTypedRepository<IWebsiteRepository>() == Mock.Of<IWebsiteRepository>());
            // Each geocoder gets its own MemoryCacheManager, so nothing it caches is shared across
            // tests.
            var geocoder = new GeocoderProviderFreeGeoip(Mock.Of<IUnitOfWorkFactory>(o => o.GetUnitOfWork() == unitOfWork), new MemoryCacheManager(), null, Mock.Of<IHttpContextAccessor>());
            // Only the name "FreeGeoip" is set up, so the factory finds this geocoder by that name
            // alone.
            var locator = Mock.Of<IDependencyLocator>(o => o.GetInstance<IGeocoderProvider>("FreeGeoip") == geocoder);
            var byIp = new CurrentLocationProviderByIp(new GeocoderProviderFactory(locator));

            using (var server = Process.Start(new ProcessStartInfo("python3", Path.Combine(root, "stubs", "FreeGeoip", "freegeoip.py") + " " + port) { UseShellExecute = false }))
            {
                // The static provider is swapped only once the server has started, and every way
                // out of the try restores the default before the server is killed.
                SettingsGroupProvider.Current = provider.Object;
                try
                {
                    for (var i = 0; i < 100 && !Listening(port); i++)
                    {
                        Thread.Sleep(100);
                    }

                    // The last argument is the client's address; the other three are left null.
                    var location = byIp.GetCurrentLocation(null, null, null, "10.1.2.3");

                    // These values come from the script's reply for that address.
                    Assert.Equal("Toronto", location.City);
                    Assert.Equal("CA", location.CountryAbbreviation);
                    Assert.Equal(43.6532m, location.Latitude);
                }
                finally
                {
                    SettingsGroupProvider.ResetToDefault();
                    server.Kill();
                }
            }
        }

        [Fact]
        public void ByShipTo_GeocodesTheShipTosAddress_ThroughGoogle_AndIsEmptyForAnUnknownPlace()
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }

            var port = FreePort();
            var provider = new Mock<SettingsGroupProvider>();
            // GoogleApiUrl already carries a query string; the API key comes from a separate
            // settings group, SiteConfigurationsGeneralSettings.
            provider.Setup(o => o.Get<GoogleMapsApiSettings>(It.IsAny<Guid?>())).Returns(Mock.Of<GoogleMapsApiSettings>(o => o.GoogleApiUrl == $"http://127.0.0.1:{port}/maps/api/geocode/json?sensor=false"));
            provider.Setup(o => o.Get<SiteConfigurationsGeneralSettings>(It.IsAny<Guid?>())).Returns(Mock.Of<SiteConfigurationsGeneralSettings>(o => o.GoogleApiKey == "key"));
            var unitOfWork = Mock.Of<IUnitOfWork>(o => o.GetTypedRepository<IWebsiteRepository>() == Mock.Of<IWebsiteRepository>());
            var geocoder = new GeocoderProviderGoogle(Mock.Of<IUnitOfWorkFactory>(o => o.GetUnitOfWork() == unitOfWork), new MemoryCacheManager(), null, Mock.Of<IHttpContextAccessor>());
            var locator = Mock.Of<IDependencyLocator>(o => o.GetInstance<IGeocoderProvider>("Google") == geocoder);
            var byShipTo = new CurrentLocationProviderByShipTo(new GeocoderProviderFactory(locator));
            // Only Abbreviation is set on the state, and the found location must echo it as
            // StateAbbreviation.
            var minnesota = new State { Abbreviation = "MN" };

            using (var server = Process.Start(new ProcessStartInfo("python3", Path.Combine(root, "stubs", "GoogleGeocoder", "google_geocoder.py") + " " + port) { UseShellExecute = false }))
            {
                SettingsGroupProvider.Current = provider.Object;
                try
                {
                    for (var i = 0; i < 100 && !Listening(port); i++)
                    {
                        Thread.Sleep(100);
                    }

                    var location = byShipTo.GetCurrentLocation(null, null, new Customer { Address1 = "1 Main St", City = "Minneapolis", State = minnesota, PostalCode = "55401" }, null);
                    // Same street and state, but a city and postal code the script has no result
                    // for.
                    var nowhere = byShipTo.GetCurrentLocation(null, null, new Customer { Address1 = "1 Main St", City = "Nowhere", State = minnesota, PostalCode = "00000" }, null);

                    Assert.Equal(44.9778m, location.Latitude);
                    Assert.Equal(-93.2650m, location.Longitude);
                    Assert.Equal("MN", location.StateAbbreviation);
                    // An unknown place still returns a location, with zero coordinates and an
                    // empty rather than null state abbreviation.
                    Assert.Equal(0m, nowhere.Latitude);
                    Assert.Equal(string.Empty, nowhere.StateAbbreviation);
                }
                finally
                {
                    SettingsGroupProvider.ResetToDefault();
                    server.Kill();
                }
            }
        }

        private static int FreePort()
        {
            // Port 0 lets the system pick a free loopback port; the listener is stopped at once so
            // the script can bind it.
            var listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            var port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static bool Listening(int port)
        {
            try
            {
                // A successful connect means the server is listening; the client is closed right
                // away.
                using (new TcpClient("127.0.0.1", port))
                {
                    return true;
                }
            }
            catch (SocketException)
            {
                // A refused connection throws SocketException, read as not listening yet.
                return false;
            }
        }
    }
}
