/*
 * Runs a refresh postprocessor end to end against a local Python server. Each test seeds a vendor
 * and product tagged with a random eight-character key and starts the server on a free loopback
 * port. It then builds and processes an integration job whose two steps select only that vendor
 * and product. Run inserts the job with its token and endpoint parameters, hands it to the web
 * service handler, and reads back the status and log messages. Cleanup removes only the entity
 * configurations WithStandIn created; the seeded vendor and product are not deleted.
 */
namespace Jalnotec.Tests.Integration
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net.Sockets;
    using System.Threading;
    using Jalnotec.Data.Entities;
    using Jalnotec.Integration.WebService.Interfaces;
    using Jalnotec.Tests.Data;
    using Xunit;

    /// <summary>
    /// 044's 3PlenishRefresh postprocessor as the site's handler runs it: its vendor and product steps read the
    /// site's own tables and create them at the 3Plenish stand-in (stubs/3Plenish), keeping the ids it answers.
    /// </summary>
    public class ThreePlenishJobTests
    {
        [Fact]
        public void ThreePlenishRefresh_CreatesTheVendorAndItsPart_AndFailsWithoutTheApiToken()
        {
            // Eight hex characters from a new GUID keep the seeded names unique per test. For
            // example, key "1a2b3c4d" gives product "P1a2b3c4d" and vendor "V1a2b3c4d".
            var key = Guid.NewGuid().ToString("N").Substring(0, 8);
            WithStandIn(key, address =>
            {
                // This run uses the same token the server was started with. The assertion message
                // joins the job logs so a failure shows why.
                var run = Run(key, address, "tok");
                Assert.True(run.Status == "Success", string.Join("\n", run.Logs));
                // The product is read through a new unit of work, after the job has saved its
                // results.
                var saved = TestDatabase.UnitOfWork().GetRepository<Product>().GetTable().Single(o => o.ErpNumber == "P" + key);
                Assert.False(string.IsNullOrEmpty(saved.CustomProperties.Single(o => o.Name == "3PlenishId").Value));
                // The vendor must end with exactly two non-empty custom properties whose names
                // start with the prefix.
                Assert.Equal(2, saved.Vendor.CustomProperties.Count(o => o.Name.StartsWith("3Plenish") && !string.IsNullOrEmpty(o.Value)));

                // This run uses the same seeded data with an empty token, which must make the job
                // fail and log the message.
                var refused = Run(key, address, string.Empty);
                Assert.Equal("Failure", refused.Status);
                Assert.Contains(refused.Logs, o => o.Contains("Token is not set."));
            });
        }

        [Fact]
        public void ThreePlenishRefresh_ForAProductWithoutItsPartId_AdoptsThePartThatHasItsErpNumber()
        {
            var key = Guid.NewGuid().ToString("N").Substring(0, 8);
            WithStandIn(key, address =>
            {
                // The first run stores the part id on the product, and the test reads it before
                // clearing it.
                Run(key, address, "tok");
                var unitOfWork = TestDatabase.UnitOfWork();
                var product = unitOfWork.GetRepository<Product>().GetTable().Single(o => o.ErpNumber == "P" + key);
                var partId = product.CustomProperties.Single(o => o.Name == "3PlenishId").Value;
                // The product's stored part id is lost (the part stays at 3Plenish).
                product.SetProperty("3PlenishId", string.Empty);
                // Saving the cleared value means the next run sees the product without a part id.
                unitOfWork.Save();

                var run = Run(key, address, "tok");

                Assert.True(run.Status == "Success", string.Join("\n", run.Logs));
                var saved = TestDatabase.UnitOfWork().GetRepository<Product>().GetTable().Single(o => o.ErpNumber == "P" + key);
                // Equality with the earlier id shows the run reused the existing part rather than
                // storing a different id.
                Assert.Equal(partId, saved.CustomProperties.Single(o => o.Name == "3PlenishId").Value);
            });
        }

        /// <summary>
        /// A vendor and its product named by the key, the Product and Vendor entity configurations, and the 3Plenish
        /// stand-in on a free port (token "tok"), whose address the test is given.
        /// </summary>
        private static void WithStandIn(string key, Action<string> test)
        {
            // This walks up from the test binary folder until a directory containing stubs is
            // found. If none exists up to the root, GetDirectoryName returns null and Path.Combine
            // throws.
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }

            // Binding to port 0 makes the OS pick a free port. The port is read before Stop, and
            // the listener is released so the Python server can bind it.
            var listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            var port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var unitOfWork = TestDatabase.UnitOfWork();
            // Only the configurations that are not yet present are created and kept in made. This
            // lets cleanup delete those alone and leave any pre-existing ones.
            var made = new[] { "Product", "Vendor" }.Where(o => !unitOfWork.GetRepository<EntityConfiguration>().GetTable().Any(e => e.Name == o))
                .Select(o => new EntityConfiguration { Name = o, Label = o }).ToList();
            made.ForEach(o => unitOfWork.GetRepository<EntityConfiguration>().Insert(o));
            var vendor = new Vendor { Name = "V" + key, VendorNumber = "VN" + key };
            // The product is inserted with its new Vendor, so one Save stores both.
            unitOfWork.GetRepository<Product>().Insert(new Product { ErpNumber = "P" + key, ShortDescription = "Valve", ModelNumber = "M1", BasicListPrice = 12.5m, Vendor = vendor });
            unitOfWork.Save();
            // The server receives the port and the token "tok" as arguments. UseShellExecute false
            // starts python3 directly.
            using (var server = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(root, "stubs", "3Plenish", "threeplenish.py")}\" {port} tok") { UseShellExecute = false }))
            {
                try
                {
                    // This polls up to 100 times at 100 ms, about ten seconds in all, then runs
                    // the test even if the port never opened.
                    for (var i = 0; i < 100 && !Listening(port); i++)
                    {
                        Thread.Sleep(100);
                    }

                    test($"http://127.0.0.1:{port}");
                }
                finally
                {
                    // Kill runs even when the test throws. Property configurations are deleted
                    // before the entity configurations whose id they refer to.
                    server.Kill();
                    unitOfWork = TestDatabase.UnitOfWork();
                    var ids = made.Select(o => o.Id).ToList();
                    foreach (var property in unitOfWork.GetRepository<PropertyConfiguration>().GetTable().Where(o => ids.Contains(o.EntityConfigurationId)).ToList())
                    {
                        unitOfWork.GetRepository<PropertyConfiguration>().Delete(property);
                    }

                    foreach (var configuration in unitOfWork.GetRepository<EntityConfiguration>().GetTable().Where(o => ids.Contains(o.Id)).ToList())
                    {
                        unitOfWork.GetRepository<EntityConfiguration>().Delete(configuration);
                    }

                    unitOfWork.Save();
                }
            }
        }

        /// <summary>
        /// Each call builds a fresh job definition with GUID-based definition and connection names,
        /// so repeated runs do not clash.
        /// </summary>
        private static (string Status, System.Collections.Generic.List<string> Logs) Run(string key, string address, string token)
        {
            var definition = new JobDefinition
            {
                Name = "3Plenish " + Guid.NewGuid().ToString("N"),
                PostProcessor = "3PlenishRefresh",
                IntegrationConnection = new IntegrationConnection { Name = "T" + Guid.NewGuid().ToString("N"), TypeName = "Internal" }
            };
            definition.JobDefinitionSteps.Add(new JobDefinitionStep { Sequence = 1, Name = "Vendors", ObjectName = "Vendor", SelectClause = "Name, VendorNumber", FromClause = "dbo.Vendor", WhereClause = $"Name = 'V{key}'" });
            definition.JobDefinitionSteps.Add(new JobDefinitionStep { Sequence = 2, Name = "Parts", ObjectName = "Product", SelectClause = "ErpNumber, ModelNumber, ShortDescription, BasicListPrice", FromClause = "dbo.Product", WhereClause = $"ErpNumber = 'P{key}'" });
            var job = new IntegrationJob { JobDefinition = definition };
            // Each parameter's Sequence is one more than the count already added, so ApiToken gets
            // 1 and BaseEndpointAddress gets 2. The job then holds the value for each parameter.
            foreach (var (name, value) in new[] { ("ApiToken", token), ("BaseEndpointAddress", address) })
            {
                var parameter = new JobDefinitionParameter { Name = name, Sequence = definition.JobDefinitionParameters.Count + 1 };
                definition.JobDefinitionParameters.Add(parameter);
                job.IntegrationJobParameters.Add(new IntegrationJobParameter { JobDefinitionParameter = parameter, Value = value });
            }

            var unitOfWork = TestDatabase.UnitOfWork();
            unitOfWork.GetRepository<IntegrationJob>().Insert(job);
            unitOfWork.Save();
            // The handler receives the job id as a string and an empty DataSet, so no result rows
            // are passed in.
            TestDatabase.Locator.GetInstance<IWebServiceHandler>().ProcessIntegrationJobResults(job.Id.ToString(), new DataSet());
            // The job is reloaded through a new unit of work to read the status and logs the
            // handler stored.
            var done = TestDatabase.UnitOfWork().GetRepository<IntegrationJob>().Get(job.Id);
            return (done.Status, done.IntegrationJobLogs.Select(o => o.Message).ToList());
        }

        /// <summary>
        /// This reports whether a TCP connection to the loopback port succeeds. A refused
        /// connection surfaces as SocketException and yields false.
        /// </summary>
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
