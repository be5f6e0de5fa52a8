/*
 * Tests the Windows integration service broker against SiteStandIn, an HttpListener that answers
 * the site's integration REST calls for a single job and records every request body by method
 * name. The first test copies the built service to a temp folder, points its SiteConnections.xml
 * at SiteStandIn, starts it with mono-service and waits until the results come back. The other
 * tests resolve WindowsIntegrationBroker from a Unity container and drive one call each: a job
 * whose processor fails, a job whose results upload is refused, and delta computation between two
 * datasets. CreateJob builds the job each test uses, with job number 7, the DisplayDataset
 * processor and connection name "WIS".
 */
namespace Jalnotec.Tests.Integration
{
    using System;
    using System.Collections.Concurrent;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using System.Xml.Linq;
    using Jalnotec.WIS.Broker;
    using Jalnotec.WIS.Broker.Interfaces;
    using Jalnotec.WIS.Broker.Plugins;
    using Jalnotec.WIS.Broker.WebIntegrationService;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Unity;
    using Xunit;

    /// <summary>
    /// DisableParallelization keeps xUnit from running this collection at the same time as any
    /// other collection.
    /// </summary>
    [CollectionDefinition(nameof(WindowsIntegrationServiceTests), DisableParallelization = true)]
    public class WindowsIntegrationServiceCollection
    {
    }

    /// <summary>
    /// Alone: the service that the first test starts inherits the test host's open sockets (such as
    /// the SMTP stand-in of the email tests) while it runs.
    /// </summary>
    [Collection(nameof(WindowsIntegrationServiceTests))]
    public class WindowsIntegrationServiceTests
    {
        /// <summary>
        /// One product row; the first test reads P-100 back from the file DisplayDataset writes.
        /// </summary>
        private const string InitialData = "<Products><Product><ERPNumber>P-100</ERPNumber></Product></Products>";

        [Fact]
        public void Service_StartedByMonoService_TakesTheSitesJobAndSendsBackItsResults()
        {
            // Each run gets its own copy, so the lock file, logs and edited SiteConnections.xml
            // stay out of the build output.
            var folder = CopyProgram();
            var archive = Directory.CreateDirectory(Path.Combine(folder, "archive")).FullName;
            using (var site = new SiteStandIn(CreateJob(archive, InitialData)))
            {
                // Replaces the fixed address in the copied SiteConnections.xml with SiteStandIn's
                // random port; if that exact text is missing, the service keeps the old address
                // and the wait below times out.
                File.WriteAllText(Path.Combine(folder, "SiteConnections.xml"), File.ReadAllText(Path.Combine(folder, "SiteConnections.xml")).Replace("http://127.0.0.1:8080/", site.Url));
                // The stop command in the finally block reads this file and passes its trimmed
                // contents to kill as the process to end.
                var lockFile = Path.Combine(folder, "service.lock");
                // The README's start command.
                Run("mono-service", $"-l:{lockFile} -d:{folder} {Path.Combine(folder, "Jalnotec.Integration.WindowsService.exe")}");
                try
                {
                    // Waits up to 60 seconds for the results call; on timeout the service's
                    // integration.log, if present, becomes the assert message.
                    Assert.True(site.WaitFor("ProcessIntegrationJobResults", TimeSpan.FromSeconds(60)), File.Exists(Path.Combine(folder, "Logs/integration.log")) ? File.ReadAllText(Path.Combine(folder, "Logs/integration.log")) : "no log");
                }
                finally
                {
                    // The README's stop command.
                    Run("kill", File.ReadAllText(lockFile).Trim());
                }

                // First picks the earliest request of each method; the checks run after the
                // service is killed, so the queue no longer grows.
                var initialize = site.Requests.First(o => o.Item1 == "InitializeWindowsIntegrationService").Item2;
                Assert.Equal("WIS", (string)initialize["WiServiceDto"]["ConnectionName"]);
                Assert.Contains(initialize["WiServiceDto"]["IntegrationProcessorDtos"], o => (string)o["Name"] == "DisplayDataset");
                Assert.Equal(site.Job.Id.ToString(), (string)site.Requests.First(o => o.Item1 == "ProcessIntegrationJobResults").Item2["IntegrationJobId"]);
                // DisplayDataset wrote the job's initial data to the connection's archive folder.
                Assert.Equal("P-100", XDocument.Load(Path.Combine(archive, "7_InitialDataset.xml")).Descendants("ERPNumber").Single().Value);
            }

            // Reached only when the asserts pass; a failing run leaves the copy in the temp
            // folder.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ProcessNextIntegrationJob_WhenTheProcessorFails_ReportsTheFailureToTheSite()
        {
            // "not xml" as the initial data makes the processor fail, so the temp folder is used
            // as the archive folder.
            using (var site = new SiteStandIn(CreateJob(Path.GetTempPath(), "not xml")))
            {
                var broker = CreateBroker();
                var siteConnection = new SiteConnection { IntegrationConnectionName = "WIS", UrlString = site.Url, IsActive = true };
                // The broker is started with this one connection before a job is fetched through
                // it.
                broker.IntegrationStart(Path.GetTempPath(), new[] { siteConnection }, false);

                // One call covers the whole cycle against SiteStandIn: the job id, the job,
                // processing, and then either the results or the failure report.
                broker.ProcessNextIntegrationJob(siteConnection, false);

                // The failure report must take the place of the results call, not follow it.
                Assert.DoesNotContain(site.Requests, o => o.Item1 == "ProcessIntegrationJobResults");
                var failure = site.Requests.Single(o => o.Item1 == "ProcessIntegrationJobFailure").Item2;
                Assert.Equal(site.Job.Id.ToString(), (string)failure["IntegrationJobId"]);
                Assert.False(string.IsNullOrEmpty((string)failure["FailureMessage"]));
            }
        }

        [Fact]
        public void ProcessNextIntegrationJob_WhenTheSiteRefusesTheResults_ReportsTheFailureToTheSite()
        {
            // Refused makes SiteStandIn answer the results call with status 500, so the upload
            // fails even though processing succeeded.
            using (var site = new SiteStandIn(CreateJob(Path.GetTempPath(), InitialData)) { Refused = "ProcessIntegrationJobResults" })
            {
                var broker = CreateBroker();
                var siteConnection = new SiteConnection { IntegrationConnectionName = "WIS", UrlString = site.Url, IsActive = true };
                broker.IntegrationStart(Path.GetTempPath(), new[] { siteConnection }, false);

                broker.ProcessNextIntegrationJob(siteConnection, false);

                // Single also checks that the failure is reported only once.
                Assert.Equal(site.Job.Id.ToString(), (string)site.Requests.Single(o => o.Item1 == "ProcessIntegrationJobFailure").Item2["IntegrationJobId"]);
            }
        }

        [Fact]
        public void ProcessDeltaDataSet_SendsChangedRowsAndMarksVanishedRowsDeleted()
        {
            // The second ProcessDeltaDataSet call compares against what the first kept for this
            // connection, so a Guid-suffixed name keeps data from other runs out.
            var broker = CreateBroker();
            var siteConnection = new SiteConnection { IntegrationConnectionName = "Delta" + Guid.NewGuid().ToString("N") };
            var job = CreateJob(Path.GetTempPath(), InitialData);

            broker.ProcessDeltaDataSet(siteConnection, job, Products("P-1", "P-2"));
            // Trace: the first call sees P-1 and P-2, the second P-2 and P-3; unchanged P-2 is
            // left out, P-3 is sent as new, and P-1 comes back as a deleted row.
            var delta = broker.ProcessDeltaDataSet(siteConnection, job, Products("P-2", "P-3")).Tables["1Product"];

            Assert.Equal("P-3", delta.Rows.Cast<DataRow>().Single(o => o.RowState != DataRowState.Deleted)["ERPNumber"]);
            // A deleted DataRow's fields can only be read through DataRowVersion.Original; reading
            // the current version throws.
            Assert.Equal("P-1", delta.Rows.Cast<DataRow>().Single(o => o.RowState == DataRowState.Deleted)["ERPNumber", DataRowVersion.Original]);
        }

        /// <summary>
        /// Unity builds the broker through its constructor, so IDataSetStorage is the only mapping
        /// it needs.
        /// </summary>
        private static WindowsIntegrationBroker CreateBroker()
        {
            // As the service's App.config registers it.
            var container = new UnityContainer();
            container.RegisterType<IDataSetStorage, DataSetStorage>();
            return container.Resolve<WindowsIntegrationBroker>();
        }

        private static DataSet Products(params string[] numbers)
        {
            // The delta test reads the result back by this table name.
            var table = new DataTable("1Product");
            table.Columns.Add("ERPNumber");
            foreach (var number in numbers)
            {
                table.Rows.Add(number);
            }

            var dataSet = new DataSet();
            dataSet.Tables.Add(table);
            return dataSet;
        }

        private static IntegrationJob CreateJob(string archiveFolder, string initialData)
        {
            return new IntegrationJob
            {
                Id = Guid.NewGuid(),
                JobNumber = 7,
                InitialData = initialData,
                JobDefinition = new JobDefinition
                {
                    Id = Guid.NewGuid(),
                    Name = "Product Refresh",
                    IntegrationProcessor = "DisplayDataset",
                    IntegrationConnection = new IntegrationConnection { Name = "WIS", ArchiveFolder = archiveFolder },
                    JobDefinitionSteps = new[] { new JobDefinitionStep { Sequence = 1, ObjectName = "Product", IntegrationProcessorOverride = string.Empty } }
                }
            };
        }

        /// <summary>
        /// Blocks until the program exits and ignores its exit code, so a failed start or kill
        /// shows up only in later asserts.
        /// </summary>
        private static void Run(string program, string arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false }))
            {
                process.WaitForExit();
            }
        }

        /// <summary>
        /// A copy of the built service (tools/IntegrationService) in a folder of its own.
        /// </summary>
        private static string CopyProgram()
        {
            // Walks up parent folders until one holds tools/IntegrationService; at the top Parent
            // becomes null and the loop throws.
            var root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(root.FullName, "tools", "IntegrationService")))
            {
                root = root.Parent;
            }

            // Picks the most recently written copy of the service exe in any folder under bin,
            // then copies only the files beside it, not subfolders, into a new Guid-named temp
            // folder.
            var built = Directory.GetFiles(Path.Combine(root.FullName, "tools", "IntegrationService", "bin"), "Jalnotec.Integration.WindowsService.exe", SearchOption.AllDirectories)
                .OrderByDescending(File.GetLastWriteTimeUtc).First();
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            foreach (var file in Directory.GetFiles(Path.GetDirectoryName(built)))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }

            return folder;
        }

        /// <summary>
        /// The site's integration REST endpoint (api/internal/integration/), answering one job.
        /// </summary>
        private sealed class SiteStandIn : IDisposable
        {
            /// <summary>
            /// Serve reads from this listener on a background thread, so an open listener doesn't
            /// keep the test process alive.
            /// </summary>
            private readonly HttpListener listener = new HttpListener();
            /// <summary>
            /// 0 until GetIntegrationJobId first hands out the job; Interlocked.Exchange sets 1 and
            /// returns the old value, so only the first call gets the id and later calls get null.
            /// </summary>
            private int jobTaken;

            public SiteStandIn(IntegrationJob job)
            {
                this.Job = job;
                // Same free-port step as above: the port is released before HttpListener claims it
                // through the prefix.
                var socket = new TcpListener(IPAddress.Loopback, 0);
                socket.Start();
                this.Url = $"http://127.0.0.1:{((IPEndPoint)socket.LocalEndpoint).Port}/";
                socket.Stop();
                this.listener.Prefixes.Add(this.Url + "api/internal/integration/");
                this.listener.Start();
                new Thread(this.Serve) { IsBackground = true }.Start();
            }

            public IntegrationJob Job { get; }

            /// <summary>The method answered with an error status.</summary>
            public string Refused { get; set; }

            public string Url { get; }

            public ConcurrentQueue<Tuple<string, JObject>> Requests { get; } = new ConcurrentQueue<Tuple<string, JObject>>();

            /// <summary>
            /// Polls every 200 ms until a request of that method arrives or the timeout passes,
            /// then checks once more so a request arriving at the last moment still counts.
            /// </summary>
            public bool WaitFor(string method, TimeSpan timeout)
            {
                var watch = Stopwatch.StartNew();
                while (!this.Requests.Any(o => o.Item1 == method) && watch.Elapsed < timeout)
                {
                    Thread.Sleep(200);
                }

                return this.Requests.Any(o => o.Item1 == method);
            }

            public void Dispose()
            {
                // Closing the listener makes the blocked GetContext in Serve throw, which ends the
                // thread.
                this.listener.Close();
            }

            private void Serve()
            {
                while (this.listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = this.listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }

                    // The last URL segment is the method, for example
                    // ".../integration/GetIntegrationJobId" gives "GetIntegrationJobId"; every
                    // request body is parsed as a JSON object.
                    var method = context.Request.Url.Segments.Last();
                    using (var reader = new StreamReader(context.Request.InputStream))
                    {
                        this.Requests.Enqueue(Tuple.Create(method, JObject.Parse(reader.ReadToEnd())));
                    }

                    // A refused call gets the site's error body.
                    object answer = method == this.Refused ? new { Message = "An error has occurred." } : null;
                    // For the methods listed, the switch overwrites the error body even when that
                    // method is Refused; any other method, such as ProcessIntegrationJobResults,
                    // keeps null or the error body.
                    switch (method)
                    {
                        case "InitializeWindowsIntegrationService":
                            answer = new Plugin[0];
                            break;
                        case "GetIntegrationJobId":
                            answer = Interlocked.Exchange(ref this.jobTaken, 1) == 0 ? (Guid?)this.Job.Id : null;
                            break;
                        case "GetPreProcessedIntegrationJob":
                            answer = this.Job;
                            break;
                        case "AddLogMessage":
                            answer = true;
                            break;
                        case "ThresholdReached":
                            answer = false;
                            break;
                    }

                    // A null answer is serialized as JSON null; only the Refused method gets
                    // status 500.
                    var body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
                    context.Response.StatusCode = method == this.Refused ? 500 : 200;
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }
        }
    }
}
