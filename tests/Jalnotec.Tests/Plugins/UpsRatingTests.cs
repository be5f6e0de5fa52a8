/*
 * Rates a shipment of two packages for a carrier with three ship vias through the full rating
 * pipeline. The pipeline talks over HTTP to a Python stub started on port 18093. It is assembled
 * by hand: a mocked dependency locator hands the pipes to the pipe assembly factory. The ship-via
 * amount hook returns costs unchanged, so the asserted costs are the stub's answers as the
 * pipeline parsed them. The stub is killed in a finally block, so it stops even when an assertion
 * fails.
 */
namespace Jalnotec.Tests.Plugins
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net.Sockets;
    using System.Threading;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Shipping;
    using Jalnotec.Core.SystemSetting.Groups.Shipping;
    using Jalnotec.Data.Entities;
    using Jalnotec.Plugins.Caching;
    using Jalnotec.Plugins.Pipelines;
    using Jalnotec.RatingService.Ups;
    using Jalnotec.RatingService.Ups.Pipelines;
    using Jalnotec.RatingService.Ups.Pipelines.Parameters;
    using Jalnotec.RatingService.Ups.Pipelines.Pipes.UpsRating;
    using Jalnotec.RatingService.Ups.Pipelines.Results;
    using Moq;
    using Xunit;

    /// <summary>
    /// The "UPS" rating service through its pipeline, against the replacement of the carrier's rating
    /// API, stubs/UpsRating, on 127.0.0.1:18093 (the tests' app setting UpsServiceUrl).
    /// </summary>
    public class UpsRatingTests
    {
        [Fact]
        public void Ups_RatesTheCarriersActiveShipVias_FromThePackagesWeights()
        {
            var stub = Path.Combine(FindRoot(), "stubs", "UpsRating", "ups_rating.py");
            using (var server = Process.Start(new ProcessStartInfo("python3", $"{stub} 18093") { UseShellExecute = false }))
            {
                try
                {
                    WaitFor(18093);
                    // All three ship vias were activated a day ago, so only the Enable flag sets
                    // them apart.
                    var yesterday = DateTimeOffset.Now.AddDays(-1);
                    var carrier = new Carrier { AccountNumber = "A1" };
                    var ground = new ShipVia { ShipCode = "03", Enable = true, ActivateOn = yesterday };
                    var secondDay = new ShipVia { ShipCode = "02", Enable = true, ActivateOn = yesterday };
                    var disabled = new ShipVia { ShipCode = "01", Enable = false, ActivateOn = yesterday };
                    carrier.ShipVias.Add(ground);
                    carrier.ShipVias.Add(secondDay);
                    carrier.ShipVias.Add(disabled);
                    var order = new CustomerOrder { OrderNumber = "O1", ShipTo = new Customer { City = "Springfield", PostalCode = "62701", Country = new Country { IsoCode2 = "US" } } };
                    var packages = new List<Package> { new Package { Weight = 3, Length = 10, Width = 10, Height = 10 }, new Package { Weight = 4, Length = 10, Width = 10, Height = 10 } };

                    // The rating call runs inside Run on a PluginLocator that has an
                    // HttpClientProvider added.
                    var result = new PluginLocator().Add(new HttpClientProvider()).Run(() => new RatingServiceUps(Pipeline()).RateShipment(new ShipFromAddress { City = "Chicago", Country = "US" }, order, packages, carrier));

                    Assert.Empty(result.Messages ?? new List<Jalnotec.Core.Services.ResultMessage>());
                    // Two costs for three ship vias: the disabled code 01 gets none.
                    Assert.Equal(2, result.ShippingCosts.Count);
                    // GetAmount is mocked to return the amount it is given, so these values come
                    // straight from the stub's reply for codes 03 and 02.
                    Assert.Equal(16.20m, result.ShippingCosts.Single(o => o.ShipVia == ground).Cost);
                    Assert.Equal(34.80m, result.ShippingCosts.Single(o => o.ShipVia == secondDay).Cost);
                }
                finally
                {
                    server.Kill();
                }
            }
        }

        /// <summary>
        /// The locator mock returns this array whenever these pipes are asked for, and the factory
        /// builds the pipeline from them. The locator also returns a mocked unit-of-work factory.
        /// </summary>
        private static IUpsRatingPipeline Pipeline()
        {
            // Imperial units are switched on for the package step.
            var shipping = Mock.Of<ShippingGeneralSettings>(o => o.RatingServiceImperialUnits == true);
            var shipVias = new Mock<IShipViaUtilities>();
            shipVias.Setup(o => o.GetAmount(It.IsAny<ShipVia>(), It.IsAny<decimal>())).Returns((ShipVia shipVia, decimal amount) => amount);
            var pipes = new IPipe<UpsRatingParameter, UpsRatingResult>[]
            {
                new InitializeRateRequest(), new AddShipper(), new AddShipFrom(), new AddShipTo(), new AddPackages(shipping),
                new GetUpsRatingResult(new Mock<UpsSettings>().Object, shipVias.Object, new MemorySharedCacheManager(new MemoryCacheManager()))
            };
            var locator = new Mock<IDependencyLocator>();
            locator.Setup(o => o.GetInstance<IUnitOfWorkFactory>()).Returns(Mock.Of<IUnitOfWorkFactory>());
            locator.Setup(o => o.GetAllInstances<IPipe<UpsRatingParameter, UpsRatingResult>>()).Returns(pipes);
            return new UpsRatingPipeline(new PipeAssemblyFactory(locator.Object, new MemoryCacheManager(), Mock.Of<IPerRequestCacheManager>()));
        }

        /// <summary>
        /// Walks up from the test's base folder until a folder holds a stubs folder. If the file
        /// system root is reached without one, GetDirectoryName returns null and the next
        /// Path.Combine throws.
        /// </summary>
        private static string FindRoot()
        {
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(folder, "stubs")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            }

            return folder;
        }

        /// <summary>
        /// Tries up to 100 connections, 100 ms apart, about 10 seconds in all. It returns quietly
        /// even if the port never opens, and the rating call then fails instead.
        /// </summary>
        private static void WaitFor(int port)
        {
            for (var i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                    {
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }
    }
}
