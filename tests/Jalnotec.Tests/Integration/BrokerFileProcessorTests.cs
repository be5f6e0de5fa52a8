namespace Jalnotec.Tests.Integration
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Integration.Enums;
    using Jalnotec.Integration.WebService.Interfaces;
    using Jalnotec.Tests.Data;
    using Jalnotec.WIS.Broker;
    using Jalnotec.WIS.Broker.Plugins;
    using Moq;
    using Xunit;
    using Wis = Jalnotec.WIS.Broker.WebIntegrationService;

    /// <summary>The 083 service's file upload, OData refresh and S3 upload processors (084), each against a server on 127.0.0.1 that the test runs.</summary>
    public class BrokerFileProcessorTests
    {
        [Fact]
        public void FileUpload_SendsTheMaskedFilesToTheSitesUserFiles_DeletesThem_AndFailsOnABlankMask()
        {
            // A fresh temporary folder named by a GUID keeps runs apart. It holds two files the
            // mask selects and one it does not.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(folder, "a.csv"), "sku\nB-1");
            File.WriteAllText(Path.Combine(folder, "b.txt"), "note");
            File.WriteAllText(Path.Combine(folder, "c.log"), "kept");
            var uploads = new List<string>();
            // The callback runs on the listener's background thread, hence the lock. The token
            // path answers with a JSON access token, and every other request is recorded as an
            // upload.
            using (var server = Serve((path, body) =>
            {
                if (path == "/identity/connect/token")
                {
                    return "{\"access_token\":\"t\"}";
                }

                lock (uploads)
                {
                    uploads.Add(path + " " + body);
                }

                return string.Empty;
            }))
            {
                var site = Site(server.Url);
                // The mask has a space after the pipe, yet b.txt must be sent, so each part of the
                // mask is matched without that space. Deleting after copy is on and unzipping is
                // off.
                var job = Job(new Wis.IntegrationConnection { TypeName = "FlatFile", Url = folder }, ("SourceDirectory", folder), ("SourceMask", "*.csv| *.txt"), ("DestinationDirectory", "imports"), ("DeleteSourceFilesOnCopy", "true"), ("UnzipFiles", "false"), ("RemoteServerUrl", string.Empty));

                new IntegrationProcessorFileUpload().Execute(site.Object, job, new Wis.JobDefinitionStep());

                Assert.Equal(2, uploads.Count);
                Assert.All(uploads, o => Assert.StartsWith("/api/v1/admin/userfiles ", o));
                Assert.Contains(uploads, o => o.Contains("filename=a.csv") && o.Contains("imports") && o.Contains("B-1"));
                Assert.Contains(uploads, o => o.Contains("filename=b.txt") && o.Contains("note"));
                Assert.Equal(new[] { "c.log" }, Directory.GetFiles(folder).Select(Path.GetFileName));
                site.Verify(o => o.AddLogMessage(job.Id.ToString(), IntegrationJobLogType.Info, It.Is<string>(m => m.EndsWith("Found 2 files to transfer."))));

                // A mask of only whitespace counts as blank and throws ArgumentException with this
                // exact message.
                job.IntegrationJobParameters.Single(o => o.JobDefinitionParameter.Name == "SourceMask").Value = " ";
                var exception = Assert.Throws<ArgumentException>(() => new IntegrationProcessorFileUpload().Execute(site.Object, job, new Wis.JobDefinitionStep()));
                Assert.Equal("Job definition parameter 'SourceMask' is blank. This is a required parameter.", exception.Message);
            }

            Directory.Delete(folder, true);
        }

        [Fact]
        public void FileUpload_UnzippingAZip_SendsItsEntry_AndDeletesTheZipNotTheSameNamedFileBesideIt()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            // The writer sits inside the archive's using block, so it is disposed first and
            // flushes the entry before the archive finishes and closes the file.
            using (var zip = new System.IO.Compression.ZipArchive(File.Create(Path.Combine(folder, "prices.zip")), System.IO.Compression.ZipArchiveMode.Create))
            using (var entry = new StreamWriter(zip.CreateEntry("prices.csv").Open()))
            {
                entry.Write("sku\nB-2");
            }

            // A plain file with the entry's name sits beside the zip, so the test can check that
            // only the zip is deleted.
            File.WriteAllText(Path.Combine(folder, "prices.csv"), "kept");
            var uploads = new List<string>();
            using (var server = Serve((path, body) =>
            {
                lock (uploads)
                {
                    uploads.Add(body);
                }

                return path == "/identity/connect/token" ? "{\"access_token\":\"t\"}" : string.Empty;
            }))
            {
                var job = Job(new Wis.IntegrationConnection { TypeName = "FlatFile", Url = folder }, ("SourceDirectory", folder), ("SourceMask", "*.zip"), ("DestinationDirectory", "imports"), ("DeleteSourceFilesOnCopy", "true"), ("UnzipFiles", "true"), ("RemoteServerUrl", string.Empty));

                new IntegrationProcessorFileUpload().Execute(Site(server.Url).Object, job, new Wis.JobDefinitionStep());

                Assert.Contains(uploads, o => o.Contains("filename=prices.csv") && o.Contains("B-2"));
                // Only the file beside the zip remains, because the zip was deleted after its
                // entry was sent.
                Assert.Equal(new[] { "prices.csv" }, Directory.GetFiles(folder).Select(Path.GetFileName));
            }

            Directory.Delete(folder, true);
        }

        [Fact]
        public void ODataRefresh_PagesThroughTheSetWithTheConnectionsToken_IntoOneFlatTable()
        {
            var requests = new List<string>();
            using (var server = Serve((path, body) =>
            {
                lock (requests)
                {
                    requests.Add(path + " " + body);
                }

                // The connection's DataSource points here, so this is where the client-credentials
                // token is fetched.
                if (path == "/token")
                {
                    return "{\"access_token\":\"tok\"}";
                }

                // Pages of two: two items, then one, which ends the paging.
                return path.Contains("$skip=0")
                    ? "{\"value\":[{\"Id\":\"1\",\"Price\":{\"Amount\":5}},{\"Id\":\"2\",\"Price\":{\"Amount\":6}}]}"
                    : "{\"value\":[{\"Id\":\"3\",\"Price\":{\"Amount\":7}}]}";
            }))
            {
                // The password is stored AES-encrypted, and the form posted to /token must carry
                // it decrypted as client_secret=secret.
                var connection = new Wis.IntegrationConnection { TypeName = "ApiClientCredentialsEndpoint", Url = server.Url + "odata/", DataSource = server.Url + "token", LogOn = "client", Password = EncryptionHelper.EncryptAes("secret") };
                var job = Job(connection);
                // With a batch size of two, the first page of two items asks for another page, and
                // the second page of one item ends the paging: three rows from two data requests.
                job.JobDefinition.RefreshBatchSize = 2;

                // The returned dataset names the table by step sequence and object name, 1 and
                // Products. It flattens the nested Price object into a Price.Amount column.
                var table = new IntegrationProcessorODataRefresh(new Jalnotec.Common.HttpUtilities.HttpClientProvider())
                    .Execute(Site(server.Url).Object, job, new Wis.JobDefinitionStep { Sequence = 1, ObjectName = "Products", FromClause = "products", SelectClause = "Id,Price" })
                    .Tables["1Products"];

                Assert.Equal(new[] { "1:5", "2:6", "3:7" }, table.Rows.Cast<System.Data.DataRow>().Select(o => o["Id"] + ":" + o["Price.Amount"]));
                Assert.Contains("/token grant_type=client_credentials&client_id=client&client_secret=secret", requests);
                // The stub unescapes the path, so the query reads literally. A GET has an empty
                // body, which leaves the trailing space.
                Assert.Contains("/odata/products?$top=2&$skip=2&$select=Id,Price ", requests);
                // The token is fetched once and reused for both pages.
                Assert.Equal(1, requests.Count(o => o.StartsWith("/token")));
            }
        }

        [Fact]
        public void S3FileUpload_WithoutTheSitesInitialData_Fails()
        {
            var job = Job(new Wis.IntegrationConnection { TypeName = "AmazonS3FlatFile" });

            // No stub serves port 1. The job carries no initial data, and the processor throws an
            // ArgumentException saying so.
            var exception = Assert.Throws<ArgumentException>(() => new IntegrationProcessorS3FileUpload().Execute(Site("http://127.0.0.1:1/").Object, job, new Wis.JobDefinitionStep()));

            Assert.StartsWith("Missing initial data", exception.Message);
        }

        [Fact]
        public void S3DirectUpload_GivesTheJobTheSitesS3StorageSettingsAsItsInitialData()
        {
            var job = new Jalnotec.Data.Entities.IntegrationJob();

            // The preprocessor comes from the test database's service locator and writes the
            // site's S3 storage settings into the job's InitialData as XML.
            TestDatabase.Locator.GetInstance<IJobPreprocessorFactory>().GetJobPreprocessor("S3DirectUpload", job, null).Execute();

            var config = XmlDatasetManager.ConvertXmlToDataset(job.InitialData).Tables["S3Config"].Rows[0];
            // The region and bucket must match the S3 storage settings held in the test database.
            Assert.Equal(("us-east-1", "userfiles"), ((string)config["Region"], (string)config["BucketName"]));
        }

        private static Mock<SiteConnection> Site(string url)
        {
            // CallBase off keeps the mock from running SiteConnection's own members. Only
            // AddLogMessage is set up, returning true, so processors can log and Verify can check
            // the messages.
            var site = new Mock<SiteConnection> { CallBase = false };
            site.Object.Url = new Uri(url);
            site.Object.UserName = "admin_integration";
            site.Object.Password = "pw";
            site.Setup(o => o.AddLogMessage(It.IsAny<string>(), It.IsAny<IntegrationJobLogType>(), It.IsAny<string>())).Returns(true);
            return site;
        }

        /// <summary>
        /// Each (Name, Value) pair becomes a job parameter whose definition carries the name, so a
        /// parameter can be found by name, as the blank-mask step does with Single.
        /// </summary>
        private static Wis.IntegrationJob Job(Wis.IntegrationConnection connection, params (string Name, string Value)[] parameters)
        {
            return new Wis.IntegrationJob
            {
                Id = Guid.NewGuid(),
                JobDefinition = new Wis.JobDefinition { IntegrationConnection = connection },
                IntegrationJobParameters = parameters.Select(o => new Wis.IntegrationJobParameter { JobDefinitionParameter = new Wis.JobDefinitionParameter { Name = o.Name }, Value = o.Value }).ToArray()
            };
        }

        /// <summary>An HTTP server on a free port of 127.0.0.1 that answers each request (its path and query, its body) with the given text.</summary>
        private static StubServer Serve(Func<string, string, string> answer)
        {
            // Binding a TcpListener to port 0 lets the system pick a free port. The listener is
            // then stopped so HttpListener can take that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // HttpListener prefixes must end with a slash, which this URL does.
            return new StubServer("http://127.0.0.1:" + port + "/", answer);
        }

        private sealed class StubServer : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();

            public StubServer(string url, Func<string, string, string> answer)
            {
                this.Url = url;
                this.listener.Prefixes.Add(url);
                this.listener.Start();
                // A single background loop serves requests one at a time until Dispose stops the
                // listener.
                Task.Run(() =>
                {
                    while (this.listener.IsListening)
                    {
                        HttpListenerContext context;
                        try
                        {
                            // GetContext blocks until a request arrives. Once the listener is
                            // stopped it throws, which ends the loop.
                            context = this.listener.GetContext();
                        }
                        catch (Exception)
                        {
                            return;
                        }

                        var body = new StreamReader(context.Request.InputStream).ReadToEnd();
                        // The callback sees the unescaped path and query. Its text is sent back as
                        // UTF-8 with status 200, whatever was asked.
                        var text = Encoding.UTF8.GetBytes(answer(Uri.UnescapeDataString(context.Request.Url.PathAndQuery), body));
                        context.Response.StatusCode = 200;
                        context.Response.OutputStream.Write(text, 0, text.Length);
                        context.Response.Close();
                    }
                });
            }

            public string Url { get; }

            public void Dispose()
            {
                this.listener.Stop();
                this.listener.Close();
            }
        }
    }
}
