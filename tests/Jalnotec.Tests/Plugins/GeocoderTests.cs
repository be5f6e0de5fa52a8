namespace Jalnotec.Tests.Plugins
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net.Sockets;
    using System.Threading;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.GeocoderProvider;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Plugins.Caching;
    using Jalnotec.Plugins.CurrentLocationProviders;
    using Jalnotec.Plugins.GeocoderProviders;
    using Moq;
    using Xunit;

    /// <summary>
    /// The current location from the client's address ("ByIp") through the "FreeGeoip" geocoder,
    /// against its replacement stubs/FreeGeoip, started on 127.0.0.1:18094 (the setting ApiUrl).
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

            var settings = Mock.Of<FreeGeoipSettings>(o => o.ApiUrl == "http://127.0.0.1:18094/json" && o.ApiKey == "key");
            var provider = new Mock<SettingsGroupProvider>();
            provider.Setup(o => o.Get<FreeGeoipSettings>(It.IsAny<Guid?>())).Returns(settings);
            var unitOfWork = Mock.Of<IUnitOfWork>(o => o.GetTypedRepository<IWebsiteRepository>() == Mock.Of<IWebsiteRepository>());
            var geocoder = new GeocoderProviderFreeGeoip(Mock.Of<IUnitOfWorkFactory>(o => o.GetUnitOfWork() == unitOfWork), new MemoryCacheManager(), null, Mock.Of<IHttpContextAccessor>());
            var locator = Mock.Of<IDependencyLocator>(o => o.GetInstance<IGeocoderProvider>("FreeGeoip") == geocoder);
            var byIp = new CurrentLocationProviderByIp(new GeocoderProviderFactory(locator));

            using (var server = Process.Start(new ProcessStartInfo("python3", Path.Combine(root, "stubs", "FreeGeoip", "freegeoip.py") + " 18094") { UseShellExecute = false }))
            {
                SettingsGroupProvider.Current = provider.Object;
                try
                {
                    for (var i = 0; i < 100 && !Listening(18094); i++)
                    {
                        Thread.Sleep(100);
                    }

                    var location = byIp.GetCurrentLocation(null, null, null, "10.1.2.3");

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

        private static bool Listening(int port)
        {
            try
            {
                using (new TcpClient("127.0.0.1", port))
                {
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
