namespace Jalnotec.Tests.Plugins
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net.Sockets;
    using System.Threading;
    using Jalnotec.Core.EntityFramework;
    using Jalnotec.Core.Interfaces.Plugins.Caching.SharedCacheManager;
    using Jalnotec.Core.Interfaces.Plugins.Pricing;
    using Jalnotec.Tests.Data;
    using Xunit;

    /// <summary>
    /// The shared caches that the setting Performance SharedCacheManager picks, as the container
    /// registers them: "SqlServer" (the default) in the test database's SharedCache table, made by the
    /// site's script, and "Redis" against Debian's redis-server on the address of the RedisUrl app setting.
    /// </summary>
    public class SharedCacheTests : IDisposable
    {
        /// <summary>
        /// Stays null when a server already answered, so Dispose leaves a server it did not start
        /// running.
        /// </summary>
        private readonly Process server;

        public SharedCacheTests()
        {
            // A server that another test run already started on the port answers as well.
            if (!Answers())
            {
                this.server = Process.Start(new ProcessStartInfo("redis-server", "--port 16379 --bind 127.0.0.1 --save \"\" --appendonly no") { UseShellExecute = false, RedirectStandardOutput = true });
                // Polls up to 50 times at 100 ms, about five seconds, then goes on whether or not
                // the server answers.
                for (var i = 0; i < 50 && !Answers(); i++)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            if (this.server != null && !this.server.HasExited)
            {
                this.server.Kill();
            }
        }

        /// <summary>
        /// A completed TCP connection counts as an answer and is closed at once; only a
        /// SocketException counts as no answer.
        /// </summary>
        private static bool Answers()
        {
            try
            {
                using (new TcpClient("127.0.0.1", 16379))
                {
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        [Theory]
        [InlineData("SqlServer")]
        [InlineData("Redis")]
        public void SharedCache_KeepsWhatIsAdded_BuildsOnlyTheMisses_AndForgetsWhatIsRemoved(string setting)
        {
            var cache = TestDatabase.Locator.GetInstance<ISharedCacheManager>("Performance_SharedCacheManager_" + setting);
            if (setting == "SqlServer")
            {
                var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                // Walks up from the test output folder to the first ancestor that holds
                // site/App_Data/Scripts.
                while (!Directory.Exists(Path.Combine(folder.FullName, "site", "App_Data", "Scripts")))
                {
                    folder = folder.Parent;
                }

                using (var connection = DbConnectionFactory.Create(Jalnotec.Core.Interfaces.Providers.ConnectionStringProvider.Current.ConnectionString))
                using (var command = connection.CreateCommand())
                {
                    connection.Open();
                    // The whole script is sent as one command text before the cache is used.
                    command.CommandText = File.ReadAllText(Path.Combine(folder.FullName, "site", "App_Data", "Scripts", "SharedCache.sql"));
                    command.ExecuteNonQuery();
                }
            }

            // A long key, as UPS rating keys its reply by the whole request.
            var stored = new SharedCacheParameter(SharedCacheRegion.Request, Guid.NewGuid() + new string('k', 1000));
            var missing = new SharedCacheParameter(SharedCacheRegion.Pricing, Guid.NewGuid().ToString());

            cache.AddOrUpdateAsync(new AddSharedCacheParameter<ProductPrice>(stored, new ProductPrice { BreakQty = 10, Price = 12.5m }), TimeSpan.FromMinutes(1)).Wait();
            Assert.Equal(12.5m, cache.Get<ProductPrice>(stored).CachedValue.Price);

            var built = new List<string>();
            // The builder receives only the keys not found in the cache, records each key it
            // builds, and prices each one at 3.
            var results = cache.GetOrAdd<ProductPrice>(new[] { stored, missing }, misses => misses.Select(o =>
            {
                built.Add(o.SharedCacheKey);
                return new KeyValuePair<SharedCacheParameter, ProductPrice>(o, new ProductPrice { Price = 3m });
            }).ToList(), TimeSpan.FromMinutes(1)).ToList();
            Assert.Equal(new[] { missing.SharedCacheKey }, built);
            // Results follow the request order: the stored 12.5, then the built 3.
            Assert.Equal(new[] { 12.5m, 3m }, results.Select(o => o.CachedValue.Price));

            cache.RemoveAsync(stored).Wait();
            // After removal, Get still returns a result, but its CachedValue is null.
            Assert.Null(cache.Get<ProductPrice>(stored).CachedValue);
        }
    }
}
