/*
 * Runs the export, feed and refresh postprocessors through
 * IWebServiceHandler.ProcessIntegrationJobResults with an empty DataSet, as a real job run would.
 * External services are python3 processes listening on a free port of 127.0.0.1. Each test inserts
 * the system settings or connection rows a postprocessor reads, then clears the setting cache so
 * the provider sees them. It starts a server with Start, runs the job with Run or the handler
 * directly, and checks the job's status, logs and the files or rows produced. A finally block
 * stops the server and removes what the test added. Shared state includes the site-context mock
 * set in the constructor and reset in Dispose, the AWS_ENDPOINT_URL_S3 variable and the cached
 * "JalteNo_Token". These are set and cleared around each use.
 */
namespace Jalnotec.Tests.Integration
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using Amazon.S3;
    using Amazon.S3.Model;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Integration.WebService.Interfaces;
    using Jalnotec.Integration.WebService.StartupTasks;
    using Jalnotec.Tests.Data;
    using Moq;
    using Xunit;

    /// <summary>
    /// 044's export and feed postprocessors as the site's handler runs them, against stand-ins on 127.0.0.1: the
    /// ODP exports upload a CSV to S3 (moto), the product feed uploads its XML over FTP (stubs/Ftp), the JalteNo refresh
    /// imports from the PIM stand-in (stubs/JalteNo); and the start's
    /// inRiver task, which adds the inRiver job definitions.
    /// </summary>
    public class FeedExportJobTests : IDisposable
    {
        /// <summary>A site context without a website or user, as the service's calls have it, in a language of its own.</summary>
        public FeedExportJobTests()
        {
            // A Moq context that answers only LanguageDto, with a new language Id each time the
            // class is built.
            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.LanguageDto).Returns(new LanguageDto { Id = Guid.NewGuid(), LanguageCode = "en-us", IsDefault = true });
            // The handler's site-context service is itself a mock from the container, and it is
            // made to hand out this context.
            SiteContextService().Setup(o => o.GetSiteContext()).Returns(siteContext.Object);
        }

        /// <summary>
        /// Reset clears the setup made in the constructor, so other tests using the shared
        /// container get the mock's defaults again.
        /// </summary>
        public void Dispose() => SiteContextService().Reset();

        [Fact]
        public void WarehouseOdpExport_UploadsTheWarehousesAsCsv_AndLogsAnErrorForAMissingBucket()
        {
            var port = FreePort();
            var key = Guid.NewGuid().ToString("N").Substring(0, 8);
            var unitOfWork = TestDatabase.UnitOfWork();
            var settings = new Dictionary<string, string>
            {
                ["OdpIntegration_EnableOdpTracking"] = "true", ["OdpIntegration_OdpTrackingId"] = "trk" + key,
                ["OdpIntegration_OdpS3BucketName"] = "odp" + key, ["OdpIntegration_OdpS3AccessKey"] = "key", ["OdpIntegration_OdpS3SecretKey"] = "secret"
            };
            // One SystemSetting row per dictionary entry, which turns ODP tracking on and names
            // the tracking id, bucket and keys for this run.
            var rows = settings.Select(o => new SystemSetting { Name = o.Key, Value = o.Value }).ToList();
            rows.ForEach(o => unitOfWork.GetRepository<SystemSetting>().Insert(o));
            unitOfWork.GetRepository<Warehouse>().Insert(new Warehouse { Name = "W" + key, Description = "Odp" });
            unitOfWork.Save();
            // Clears cached settings so the rows just inserted are read by the job.
            TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();
            // S3 clients that take their endpoint from this variable then reach the local server
            // instead of the public service.
            Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL_S3", $"http://127.0.0.1:{port}");
            // Starts moto's S3 server on the chosen port and waits until it accepts connections.
            using (var server = Start("-m moto.server -H 127.0.0.1 -p " + port, port))
            {
                try
                {
                    // The bucket "odp<key>" doesn't exist yet, so the export ends
                    // CompletedWithErrors and logs an error from
                    // JobPostprocessorWarehouseOdpExport.
                    var missing = Run("WarehouseOdpExport");
                    Assert.Equal("CompletedWithErrors", missing.Status);
                    Assert.Contains(missing.Logs, o => o.StartsWith("Error occured in JobPostprocessorWarehouseOdpExport"));

                    var s3 = new AmazonS3Client("key", "secret", new AmazonS3Config { ServiceURL = $"http://127.0.0.1:{port}", ForcePathStyle = true });
                    s3.PutBucket("odp" + key);
                    var run = Run("WarehouseOdpExport");
                    Assert.True(run.Status == "Success", string.Join("\n", run.Logs));
                    // Single asserts the successful run uploaded exactly one object; the failed
                    // run left none.
                    var file = s3.ListObjects("odp" + key).S3Objects.Single();
                    // The object key is the tracking id as a prefix, then odp_warehouses_, for
                    // example "trk3f2a9c1b/odp_warehouses_…".
                    Assert.StartsWith($"trk{key}/odp_warehouses_", file.Key);
                    using var reader = new StreamReader(s3.GetObject("odp" + key, file.Key).ResponseStream);
                    var csv = reader.ReadToEnd();
                    Assert.StartsWith("warehouse_id,name", csv);
                    // The leading comma shows the warehouse name sits in a later column, after
                    // warehouse_id.
                    Assert.Contains(",W" + key, csv);
                }
                finally
                {
                    // Stops the server first, then clears the endpoint variable so later S3
                    // clients use their default endpoint.
                    server.Kill();
                    Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL_S3", null);
                    // A fresh unit of work for the cleanup, separate from the one that made the
                    // rows.
                    unitOfWork = TestDatabase.UnitOfWork();
                    var names = settings.Keys.ToList();
                    unitOfWork.GetRepository<SystemSetting>().GetTable().Where(o => names.Contains(o.Name)).ToList().ForEach(o => unitOfWork.GetRepository<SystemSetting>().Delete(o));
                    unitOfWork.GetRepository<Warehouse>().GetTable().Where(o => o.Name == "W" + key).ToList().ForEach(o => unitOfWork.GetRepository<Warehouse>().Delete(o));
                    unitOfWork.Save();
                    TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();
                }
            }
        }

        [Fact]
        public void ProductOdpExport_GivesAProductInAChildCategory_ItsWholeCategoryPath()
        {
            var port = FreePort();
            var key = Guid.NewGuid().ToString("N").Substring(0, 8);
            var unitOfWork = TestDatabase.UnitOfWork();
            var settings = new Dictionary<string, string> { ["OdpIntegration_EnableOdpTracking"] = "true", ["OdpIntegration_OdpTrackingId"] = "trk" + key, ["OdpIntegration_OdpS3BucketName"] = "odp" + key, ["OdpIntegration_OdpS3AccessKey"] = "key", ["OdpIntegration_OdpS3SecretKey"] = "secret" };
            settings.Select(o => new SystemSetting { Name = o.Key, Value = o.Value }).ToList().ForEach(o => unitOfWork.GetRepository<SystemSetting>().Insert(o));
            var website = new Website { Name = "Odp" + key, Description = "Odp", DomainName = "odp" + key + ".example", Key = "Odp" + key, IsActive = true, Theme = new Theme { Name = "Odp" + key } };
            // Tools is a root category of the website and Saws is its child; both are active from
            // now.
            var tools = new Category { Website = website, Name = "Tools", ShortDescription = "Tools", UrlSegment = "tools" + key, ActivateOn = DateTimeOffset.Now };
            var saws = new Category { Website = website, Parent = tools, Name = "Saws", ShortDescription = "Saws", UrlSegment = "saws" + key, ActivateOn = DateTimeOffset.Now };
            var saw = new Product { ErpNumber = "O" + key, Name = "o" + key, UrlSegment = "o" + key, ShortDescription = "Saw " + key };
            // Inserting the link also adds the website, theme, both categories and the product it
            // refers to, which Save writes together.
            unitOfWork.GetRepository<CategoryProduct>().Insert(new CategoryProduct { Category = saws, Product = saw, IsPrimaryCategory = true });
            unitOfWork.Save();
            TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();
            Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL_S3", $"http://127.0.0.1:{port}");
            using (var server = Start("-m moto.server -H 127.0.0.1 -p " + port, port))
            {
                try
                {
                    var s3 = new AmazonS3Client("key", "secret", new AmazonS3Config { ServiceURL = $"http://127.0.0.1:{port}", ForcePathStyle = true });
                    s3.PutBucket("odp" + key);
                    var run = Run("ProductOdpExport");
                    Assert.True(run.Status == "Success", string.Join("\n", run.Logs));
                    // The bucket holds only this run's upload, so the single object listed is the
                    // product file.
                    using var reader = new StreamReader(s3.GetObject("odp" + key, s3.ListObjects("odp" + key).S3Objects.Single().Key).ResponseStream);
                    // Split on '\n' and keep the one line holding this product's short
                    // description.
                    var line = reader.ReadToEnd().Split('\n').Single(o => o.Contains("Saw " + key));
                    // The last column is the primary category's path from the website down,
                    // "Odp<key> > Tools > Saws". TrimEnd drops a '\r' left by CRLF line ends.
                    Assert.EndsWith($",Odp{key} > Tools > Saws", line.TrimEnd('\r'));
                }
                finally
                {
                    server.Kill();
                    Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL_S3", null);
                    unitOfWork = TestDatabase.UnitOfWork();
                    var names = settings.Keys.ToList();
                    unitOfWork.GetRepository<SystemSetting>().GetTable().Where(o => names.Contains(o.Name)).ToList().ForEach(o => unitOfWork.GetRepository<SystemSetting>().Delete(o));
                    unitOfWork.Save();
                    TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();
                }
            }
        }

        [Fact]
        public void ProductFeedMonetate_UploadsTheCatalogOverFtp_AndFailsOnAWrongPassword()
        {
            var port = FreePort();
            var key = Guid.NewGuid().ToString("N").Substring(0, 8);
            // A temporary folder, unique per run, where the FTP server stores uploads and the test
            // reads them from.
            var folder = Path.Combine(Path.GetTempPath(), "feed" + key);
            var unitOfWork = TestDatabase.UnitOfWork();
            unitOfWork.GetRepository<Product>().Insert(new Product { ErpNumber = "F" + key, Name = "f" + key, UrlSegment = "f" + key, ShortDescription = "Feed " + key, Sku = "S" + key, ErpDescription = "Washer" });
            unitOfWork.Save();
            // The arguments give the port, the user "feed", the password "secret" and the folder
            // the server writes into.
            using (var server = Start($"stubs/Ftp/ftp.py {port} feed secret {folder}", port))
            {
                try
                {
                    (string, string)[] Parameters(string password) => new[] { ("BaseUrl", "http://shop.example"), ("FtpHost", "127.0.0.1"), ("FtpPort", port.ToString()), ("FtpUserName", "feed"), ("FtpPassword", password) };
                    var run = Run("ProductFeedMonetate", Parameters("secret"));
                    Assert.True(run.Status == "Success", string.Join("\n", run.Logs));
                    // The feed is uploaded as ProductFeedMonetate.xml, and the server saves it in
                    // the folder under that name.
                    var xml = File.ReadAllText(Path.Combine(folder, "ProductFeedMonetate.xml"));
                    Assert.Contains($"<product_name>Feed {key}</product_name>", xml);
                    Assert.Contains($"<sku>S{key}</sku>", xml);

                    // A wrong password makes the job fail, and the server's "Login incorrect"
                    // reply appears in a log message.
                    var refused = Run("ProductFeedMonetate", Parameters("wrong"));
                    Assert.Equal("Failure", refused.Status);
                    Assert.Contains(refused.Logs, o => o.Contains("Login incorrect"));
                }
                finally
                {
                    server.Kill();
                    unitOfWork = TestDatabase.UnitOfWork();
                    unitOfWork.GetRepository<Product>().GetTable().Where(o => o.ErpNumber == "F" + key).ToList().ForEach(o => unitOfWork.GetRepository<Product>().Delete(o));
                    unitOfWork.Save();
                    // Removes the upload folder and everything in it.
                    Directory.Delete(folder, true);
                }
            }
        }

        [Fact]
        public void CreateInRiverIntegrationJobs_AddsTheInRiverDefinitionsOnceWhenEnabled_AndNoneWhenOff()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            // Looks for the category entity configuration by name, ignoring case.
            var category = unitOfWork.GetRepository<EntityConfiguration>().GetTable().FirstOrDefault(o => o.Name.ToLower() == "category");
            // True only when this test creates the configuration, so the cleanup deletes it only
            // then.
            var made = category == null;
            if (made)
            {
                unitOfWork.GetRepository<EntityConfiguration>().Insert(category = new EntityConfiguration { Name = "Category", Label = "Category" });
            }

            // The task is first run with the setting "false", and afterwards the same row is
            // switched to "true".
            var setting = new SystemSetting { Name = "InRiverIntegration_InRiverEnabled", Value = "false" };
            unitOfWork.GetRepository<SystemSetting>().Insert(setting);
            unitOfWork.Save();
            List<JobDefinition> Definitions() => TestDatabase.UnitOfWork().GetRepository<JobDefinition>().GetTable().Where(o => o.StandardJobName.StartsWith("InRiver")).ToList();
            // Clears the setting cache so the task reads the current value, then runs the one
            // CreateInRiverIntegrationJobs registered among the startup tasks.
            void RunTask()
            {
                TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();
                TestDatabase.Locator.GetAllInstances<IStartupTask>().OfType<CreateInRiverIntegrationJobs>().Single().Run(null, null);
            }

            try
            {
                RunTask();
                // With the setting off the task adds no definition whose StandardJobName starts
                // with "InRiver".
                Assert.Empty(Definitions());

                unitOfWork = TestDatabase.UnitOfWork();
                unitOfWork.GetRepository<SystemSetting>().Get(setting.Id).Value = "true";
                unitOfWork.Save();
                // Running the task twice with the setting on checks that the second run adds
                // nothing: the count stays 7, not 14.
                RunTask();
                RunTask();
                var definitions = Definitions();
                Assert.Equal(7, definitions.Count);
                var products = definitions.Single(o => o.StandardJobName == "InRiverProductRefresh");
                // The product refresh definition runs on the "Internal" connection with processor
                // "InRiverProduct" and postprocessor "FieldMap", compared as one tuple.
                Assert.Equal(("Internal", "InRiverProduct", "FieldMap"), (products.IntegrationConnection.Name, products.IntegrationProcessor, products.PostProcessor));
                Assert.NotEmpty(products.JobDefinitionSteps.SelectMany(o => o.JobDefinitionStepFieldMaps));
                // Single means the property configuration "inRiverChannelNodeEntityId" exists
                // exactly once after both runs.
                Assert.Single(TestDatabase.UnitOfWork().GetRepository<PropertyConfiguration>().GetTable().Where(o => o.Name == "inRiverChannelNodeEntityId"));
            }
            finally
            {
                unitOfWork = TestDatabase.UnitOfWork();
                // Each definition is removed together with its step field maps, step parameters,
                // steps, definition parameters and jobs.
                foreach (var definition in unitOfWork.GetRepository<JobDefinition>().GetTable().Where(o => o.StandardJobName.StartsWith("InRiver")).ToList())
                {
                    foreach (var step in definition.JobDefinitionSteps.ToList())
                    {
                        step.JobDefinitionStepFieldMaps.ToList().ForEach(o => unitOfWork.GetRepository<JobDefinitionStepFieldMap>().Delete(o));
                        step.JobDefinitionStepParameters.ToList().ForEach(o => unitOfWork.GetRepository<JobDefinitionStepParameter>().Delete(o));
                        unitOfWork.GetRepository<JobDefinitionStep>().Delete(step);
                    }

                    definition.JobDefinitionParameters.ToList().ForEach(o => unitOfWork.GetRepository<JobDefinitionParameter>().Delete(o));
                    definition.IntegrationJobs.ToList().ForEach(o => unitOfWork.GetRepository<IntegrationJob>().Delete(o));
                    unitOfWork.GetRepository<JobDefinition>().Delete(definition);
                }

                unitOfWork.GetRepository<PropertyConfiguration>().GetTable().Where(o => o.Name == "inRiverChannelNodeEntityId").ToList().ForEach(o => unitOfWork.GetRepository<PropertyConfiguration>().Delete(o));
                // Removes the setting row and, only when this test added it, the category entity
                // configuration, then clears the setting cache.
                unitOfWork.GetRepository<SystemSetting>().Delete(unitOfWork.GetRepository<SystemSetting>().Get(setting.Id));
                if (made)
                {
                    unitOfWork.GetRepository<EntityConfiguration>().Delete(unitOfWork.GetRepository<EntityConfiguration>().Get(category.Id));
                }

                unitOfWork.Save();
                TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();
            }
        }

        [Fact]
        public void JalteNoRefresh_ImportsTheApprovedProductsAndPublishesThem_AndFailsOnAWrongSecret()
        {
            var port = FreePort();
            var key = Guid.NewGuid().ToString("N").Substring(0, 8);
            var catalogue = Path.Combine(Path.GetTempPath(), "pim" + key + ".json");
            // A catalogue file the PIM server reads and writes. One product is APPROVED and one is
            // DRAFT, with product numbers "A<key>" and "D<key>".
            File.WriteAllText(catalogue, $"{{\"Product\": [{{\"ProductNumber\": \"A{key}\", \"ProductTitle\": \"Clamp {key}\", \"UrlSegment\": \"clamp-{key}\", \"Status\": \"APPROVED\"}}, {{\"ProductNumber\": \"D{key}\", \"ProductTitle\": \"Draft\", \"Status\": \"DRAFT\"}}]}}");
            var unitOfWork = TestDatabase.UnitOfWork();
            // The connection's password is stored encrypted with EncryptAes, and "wrong" differs
            // from the server's "secret", so the first run is refused.
            var connection = new IntegrationConnection { Name = "P" + key, TypeName = "ApiEndpoint", Url = $"http://127.0.0.1:{port}", DataSource = $"http://127.0.0.1:{port}", LogOn = "pim", Password = global::Jalnotec.Common.Helpers.EncryptionHelper.EncryptAes("wrong") };
            unitOfWork.GetRepository<IntegrationConnection>().Insert(connection);
            unitOfWork.Save();
            // The setting holds the connection's Id, which is how the refresh finds the connection
            // to use.
            var setting = new SystemSetting { Name = "IntegrationConnector_JalteNoIntegrationConnectionId", Value = connection.Id.ToString() };
            unitOfWork.GetRepository<SystemSetting>().Insert(setting);
            unitOfWork.Save();
            TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();
            using (var server = Start($"stubs/JalteNo/jalteno.py {port} pim secret {catalogue}", port))
            {
                try
                {
                    // With the wrong password the server answers Unauthorized, and the job ends as
                    // Failure with that status code in its log.
                    var refused = Run("JalteNoRefresh");
                    Assert.Equal("Failure", refused.Status);
                    Assert.Contains(refused.Logs, o => o.Contains("Status Code: Unauthorized"));

                    unitOfWork = TestDatabase.UnitOfWork();
                    // The corrected password is saved encrypted, just as the wrong one was.
                    unitOfWork.GetRepository<IntegrationConnection>().Get(connection.Id).Password = global::Jalnotec.Common.Helpers.EncryptionHelper.EncryptAes("secret");
                    unitOfWork.Save();
                    var run = Run("JalteNoRefresh");
                    Assert.True(run.Status == "Success", string.Join("\n", run.Logs));
                    // Only "A<key>" is imported; the draft "D<key>" is skipped, so Single holds
                    // and its title and URL segment are copied over.
                    var products = TestDatabase.UnitOfWork().GetRepository<Product>().GetTable().Where(o => o.ErpNumber.EndsWith(key)).ToList();
                    Assert.Equal(("A" + key, "Clamp " + key, "clamp-" + key), (products.Single().ErpNumber, products.Single().ShortDescription, products.Single().UrlSegment));
                    // After the import the catalogue file holds a "PUBLISHED" status, showing the
                    // run published the approved product back to the server.
                    Assert.Contains("\"PUBLISHED\"", File.ReadAllText(catalogue));
                }
                finally
                {
                    server.Kill();
                    unitOfWork = TestDatabase.UnitOfWork();
                    unitOfWork.GetRepository<Product>().GetTable().Where(o => o.ErpNumber.EndsWith(key)).ToList().ForEach(o => unitOfWork.GetRepository<Product>().Delete(o));
                    unitOfWork.GetRepository<SystemSetting>().Delete(unitOfWork.GetRepository<SystemSetting>().Get(setting.Id));
                    unitOfWork.Save();
                    TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();
                    File.Delete(catalogue);
                }
            }
        }

        [Fact]
        public void JalteNoRefresh_WithMoreApprovedProductsThanAPageHolds_ImportsAndPublishesEachOfThem()
        {
            var port = FreePort();
            var key = Guid.NewGuid().ToString("N").Substring(0, 8);
            var catalogue = Path.Combine(Path.GetTempPath(), "pim" + key + ".json");
            // Three approved products, "A1<key>", "A2<key>" and "A3<key>", with no draft among
            // them.
            File.WriteAllText(catalogue, "{\"Product\": [" + string.Join(", ", new[] { 1, 2, 3 }.Select(o => $"{{\"ProductNumber\": \"A{o}{key}\", \"ProductTitle\": \"Clamp {o}\", \"Status\": \"APPROVED\"}}")) + "]}");
            var unitOfWork = TestDatabase.UnitOfWork();
            var connection = new IntegrationConnection { Name = "P" + key, TypeName = "ApiEndpoint", Url = $"http://127.0.0.1:{port}", DataSource = $"http://127.0.0.1:{port}", LogOn = "pim", Password = global::Jalnotec.Common.Helpers.EncryptionHelper.EncryptAes("secret") };
            unitOfWork.GetRepository<IntegrationConnection>().Insert(connection);
            unitOfWork.Save();
            var setting = new SystemSetting { Name = "IntegrationConnector_JalteNoIntegrationConnectionId", Value = connection.Id.ToString() };
            unitOfWork.GetRepository<SystemSetting>().Insert(setting);
            // The job is built here rather than through Run because RefreshBatchSize must be set
            // on its definition. A size of 2 with 3 products means a page of 2 and then a page of
            // 1.
            var job = new IntegrationJob { JobDefinition = new JobDefinition { Name = "JalteNoRefresh " + key, PostProcessor = "JalteNoRefresh", RefreshBatchSize = 2, IntegrationConnection = new IntegrationConnection { Name = "T" + key, TypeName = "Internal" } } };
            unitOfWork.GetRepository<IntegrationJob>().Insert(job);
            unitOfWork.Save();
            TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();
            using (var server = Start($"stubs/JalteNo/jalteno.py {port} pim secret {catalogue}", port))
            {
                try
                {
                    // Drops any token cached by an earlier run, so this job signs in to this
                    // server again.
                    TestDatabase.Locator.GetInstance<ICacheManager>().Remove("JalteNo_Token");
                    TestDatabase.Locator.GetInstance<IWebServiceHandler>().ProcessIntegrationJobResults(job.Id.ToString(), new DataSet());
                    var run = TestDatabase.UnitOfWork().GetRepository<IntegrationJob>().Get(job.Id);
                    Assert.True(run.Status == "Success", string.Join("\n", run.IntegrationJobLogs.Select(o => o.Message)));
                    // All 3 products arrive, the third only from the second page.
                    Assert.Equal(3, TestDatabase.UnitOfWork().GetRepository<Product>().GetTable().Count(o => o.ErpNumber.EndsWith(key)));
                    // No product is left APPROVED in the catalogue file, so each of the three was
                    // published.
                    Assert.DoesNotContain("\"APPROVED\"", File.ReadAllText(catalogue));
                }
                finally
                {
                    server.Kill();
                    unitOfWork = TestDatabase.UnitOfWork();
                    unitOfWork.GetRepository<Product>().GetTable().Where(o => o.ErpNumber.EndsWith(key)).ToList().ForEach(o => unitOfWork.GetRepository<Product>().Delete(o));
                    unitOfWork.GetRepository<SystemSetting>().Delete(unitOfWork.GetRepository<SystemSetting>().Get(setting.Id));
                    unitOfWork.Save();
                    TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();
                    // The refresh keeps its token for every later job: each stand-in knows its own only.
                    TestDatabase.Locator.GetInstance<ICacheManager>().Remove("JalteNo_Token");
                    File.Delete(catalogue);
                }
            }
        }

        /// <summary>
        /// Builds a job definition for the postprocessor on a new "Internal" connection, adds the
        /// parameters, stores the job and processes it with an empty DataSet. Returns the stored
        /// status and log messages.
        /// </summary>
        internal static (string Status, List<string> Logs) Run(string postprocessor, params (string Name, string Value)[] parameters)
        {
            var definition = new JobDefinition
            {
                Name = postprocessor + " " + Guid.NewGuid().ToString("N"),
                PostProcessor = postprocessor,
                IntegrationConnection = new IntegrationConnection { Name = "T" + Guid.NewGuid().ToString("N"), TypeName = "Internal" }
            };
            var job = new IntegrationJob { JobDefinition = definition };
            foreach (var (name, value) in parameters)
            {
                // Sequence counts up from 1 in the order given; the five FTP parameters, for
                // example, get 1 to 5.
                var parameter = new JobDefinitionParameter { Name = name, Sequence = definition.JobDefinitionParameters.Count + 1 };
                definition.JobDefinitionParameters.Add(parameter);
                // Each job parameter carries its value and points at the definition parameter it
                // fills.
                job.IntegrationJobParameters.Add(new IntegrationJobParameter { JobDefinitionParameter = parameter, Value = value });
            }

            var unitOfWork = TestDatabase.UnitOfWork();
            unitOfWork.GetRepository<IntegrationJob>().Insert(job);
            unitOfWork.Save();
            // Processing the results of the job with an empty DataSet runs its postprocessor
            // within this call.
            TestDatabase.Locator.GetInstance<IWebServiceHandler>().ProcessIntegrationJobResults(job.Id.ToString(), new DataSet());
            // A new unit of work reloads the job, so the status and logs written by the run are
            // returned.
            var done = TestDatabase.UnitOfWork().GetRepository<IntegrationJob>().Get(job.Id);
            return (done.Status, done.IntegrationJobLogs.Select(o => o.Message).ToList());
        }

        /// <summary>
        /// The container's "NonHttpSiteContextService" is a Moq mock, and Mock.Get returns that
        /// mock so its setups can be changed.
        /// </summary>
        private static Mock<ISiteContextService> SiteContextService() => Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService"));

        internal static int FreePort()
        {
            // Port 0 lets the operating system pick a free port. It is read from the bound
            // endpoint, then the listener is stopped so the server can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Starts python3 with the arguments (paths under stubs/ given as "stubs/...") and waits for the port.</summary>
        internal static Process Start(string arguments, int port)
        {
            // Walks up from the test output folder, one parent at a time, until a folder
            // containing "stubs" is found.
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }

            // Each "stubs/" in the arguments becomes the absolute stubs path found above.
            var server = Process.Start(new ProcessStartInfo("python3", arguments.Replace("stubs/", Path.Combine(root, "stubs") + "/")) { UseShellExecute = false });
            // Tries to connect up to 150 times, 100 ms apart, so a server has about 15 seconds to
            // start. The process is returned on the first connection that succeeds.
            for (var i = 0; i < 150; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                    {
                        return server;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }

            // After the last try the process is returned whether or not it was ever reached.
            return server;
        }
    }
}
