namespace Jalnotec.Tests.WebFramework
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Hosting;
    using System.Web.Http.Controllers;
    using System.Web.Mvc;
    using System.Web.Routing;
    using GemBox.Spreadsheet;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Caching;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.StorageProvider;
    using Jalnotec.Core.Security;
    using Jalnotec.Data.Entities;
    using Jalnotec.Integration.WebService;
    using Jalnotec.Integration.WebService.Interfaces;
    using Jalnotec.Tests.Common;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Jalnotec.WebFramework.Content.Providers;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.WIS.Broker.Interfaces;
    using Jalnotec.WIS.Broker.Plugins;
    using Moq;
    using Xunit;

    public class SiteStartupTests : IClassFixture<SiteStartupTests.Site>
    {
        private readonly Boot boot;

        public SiteStartupTests(Site site)
        {
            this.boot = site.Boot;
        }

        /// <summary>
        /// The site in an ASP.NET application domain of its own, as the web host gives it: its
        /// configuration is the folder's Web.config (this assembly's, with the test database), its
        /// Global.asax the site's, and it loads the program's assemblies, the site's among them, from the
        /// folder's bin (all of this folder's but the tests', whose doubles would register; Boot loads
        /// from a subfolder that the locator does not read). As on the site, the first request boots it:
        /// the application start loads the assemblies, then the OWIN host runs the site's Startup, which
        /// runs SiteStartup. The site's scripts give the test database its website.
        /// </summary>
        public sealed class Site : IDisposable
        {
            private readonly string folder = Path.Combine(Path.GetTempPath(), "jalnotec-site-" + Guid.NewGuid().ToString("N"));

            public Site()
            {
                // The token server's certificate in App_Data, which the boot's IdentityServerStartupTask loads.
                new CertificateHelperTests();
                var tests = AppDomain.CurrentDomain.BaseDirectory;
                Directory.CreateDirectory(Path.Combine(this.folder, "bin", "Jalnotec.Tests"));
                var files = Directory.GetFiles(tests).Where(o => !Path.GetFileName(o).StartsWith("Jalnotec.Tests.", StringComparison.OrdinalIgnoreCase));
                Link(Path.Combine(this.folder, "bin"), files.ToArray());
                Link(Path.Combine(this.folder, "bin", "Jalnotec.Tests"), Path.Combine(tests, "Jalnotec.Tests.dll"));
                Link(this.folder, Path.Combine(tests, "App_Data"));
                File.Copy(Path.Combine(tests, "Jalnotec.Tests.dll.config"), Path.Combine(this.folder, "Web.config"));
                File.WriteAllText(Path.Combine(this.folder, "Global.asax"), "<%@ Application Inherits=\"Jalnotec.WebFramework.Mvc.MvcApplication\" Language=\"C#\" %>");
                this.Boot = (Boot)ApplicationHost.CreateApplicationHost(typeof(Boot), "/", this.folder);
                this.Boot.Get(string.Empty, string.Empty, null, 1);
            }

            public Boot Boot { get; }

            public void Dispose()
            {
                // The site's background work (integration polling, the content cache warmer) stops with it.
                AppDomain.Unload(this.Boot.Domain);
                // rm leaves the links' targets.
                Run("rm", "-rf \"" + this.folder + "\"");
            }
        }

        public class Boot : MarshalByRefObject
        {
            public AppDomain Domain => AppDomain.CurrentDomain;

            /// <summary>No lease: on a busy machine the boot's first request outlasts remoting's five minutes, after which the fixture's calls found no receiver.</summary>
            public override object InitializeLifetimeService() => null;

            /// <summary>Each answer's status and body, through the host's pipeline: its modules (the OWIN host's among them), then ASP.NET's handler for the path.</summary>
            public string[] Get(string page, string query, string cookie, int count) => Enumerable.Range(0, count).Select(i =>
            {
                var request = new Request(page, query, cookie);
                HttpRuntime.ProcessRequest(request);
                request.Done.Wait(TimeSpan.FromMinutes(10));
                return request.Status + " " + System.Text.Encoding.UTF8.GetString(request.Body.ToArray());
            }).ToArray();

            /// <summary>The file manager's cookie, as contentadmin/domaintransfer gives it to an administrator.</summary>
            public string FileManagerCookie(string userName)
            {
                HttpContext.Current = new HttpContext(new SimpleWorkerRequest(string.Empty, string.Empty, new StringWriter()));
                DependencyLocator.Current.GetInstance<ICkFinderAuthenticationService>().CreateAuthenticationCookie(userName);
                return HttpContext.Current.Response.Cookies[CkFinderAuthenticationService.CookieName].Value;
            }

            public string[] Run()
            {
                HttpContext.Current = new HttpContext(new SimpleWorkerRequest(string.Empty, string.Empty, new StringWriter()));

                var controllers = typeof(SiteStartup).Assembly.GetTypes()
                    .Where(o => o.IsClass && !o.IsAbstract && !o.ContainsGenericParameters && (typeof(IController).IsAssignableFrom(o) || typeof(IHttpController).IsAssignableFrom(o)))
                    .GroupBy(o => string.Join(".", o.Namespace.Split('.').Take(2)) + (typeof(IController).IsAssignableFrom(o) ? " mvc" : " api"))
                    .ToList();
                var failures = new List<string>();
                foreach (var part in controllers)
                {
                    var controller = part.First();
                    try
                    {
                        if (!controller.IsInstanceOfType(DependencyLocator.Current.GetInstance(controller)))
                        {
                            failures.Add(part.Key + ": " + controller.FullName);
                        }
                    }
                    catch (Exception exception)
                    {
                        failures.Add(part.Key + ": " + controller.FullName + ": " + exception.GetBaseException().Message);
                    }
                }

                // The hubs resolve through the container (044's ConfigureSignalR).
                if (!(Microsoft.AspNet.SignalR.GlobalHost.DependencyResolver.GetService(typeof(Microsoft.AspNet.SignalR.Hubs.IHubActivator)) is Jalnotec.Admin.UnityHubActivator))
                {
                    failures.Add("SignalR: the hub activator is not the container's");
                }

                // The content start (GET /) makes a page of each required creatable page type through its creator.
                var creators = DependencyLocator.Current.GetInstance<IContentCreatorFactory>();
                foreach (var pageType in DependencyLocator.Current.GetInstance<IContentItemTypeProvider>().GetTypes().Where(o => typeof(ICreatableContent).IsAssignableFrom(o) && !typeof(ICreatableOptionalContent).IsAssignableFrom(o)))
                {
                    try
                    {
                        typeof(IContentCreatorFactory).GetMethod("GetCreator").MakeGenericMethod(pageType).Invoke(creators, null);
                    }
                    catch (Exception exception)
                    {
                        failures.Add(pageType.FullName + ": " + exception.GetBaseException().Message);
                    }
                }

                // The admin's precompiled views (079) render through the site's view engines, as admin/search/indexing's.
                try
                {
                    var route = new RouteData();
                    route.Values["controller"] = "Search";
                    route.DataTokens["area"] = "Admin";
                    var context = new ControllerContext(new HttpContextWrapper(HttpContext.Current), route, DependencyLocator.Current.GetInstance<Jalnotec.Admin.Controllers.SearchController>());
                    // Looked up twice, as a URL's two requests: the second goes through MVC's view location cache.
                    ViewEngines.Engines.FindPartialView(context, "Indexing");
                    var view = ViewEngines.Engines.FindPartialView(context, "Indexing").View;
                    var writer = new StringWriter();
                    view.Render(new ViewContext(context, view, new ViewDataDictionary(), new TempDataDictionary(), writer), writer);
                    if (!writer.ToString().Contains("id=\"tst_searchIndexingPage\"") || !writer.ToString().Contains(">Rebuild All<"))
                    {
                        failures.Add("Admin/Search/Indexing: " + writer);
                    }

                    // A plain GET of it answers the admin's shell (ReturnIndexForNonAjaxRequests), a system resource.
                    if (ViewEngines.Engines.FindView(context, "~/Areas/Admin/Views/Shared/Index.cshtml", null).View == null)
                    {
                        failures.Add("Admin/Shared/Index: not found");
                    }

                    // The content admin's shell (contentadmin/shell/index) and its layout, a system resource.
                    var shell = new RouteData();
                    shell.Values["controller"] = "Shell";
                    shell.DataTokens["area"] = "ContentAdmin";
                    if (ViewEngines.Engines.FindView(new ControllerContext(context.HttpContext, shell, context.Controller), "Index", null).View == null
                        || !HostingEnvironment.VirtualPathProvider.FileExists("~/Areas/ContentAdmin/Views/Shared/_BaseLayout.cshtml"))
                    {
                        failures.Add("ContentAdmin/Shell/Index: not found");
                    }

                    // The console's diagnostic information (admin/debug/information, the top bar's and the About page's), a system resource.
                    var debug = new RouteData();
                    debug.Values["controller"] = "Debug";
                    debug.DataTokens["area"] = "Admin";
                    if (ViewEngines.Engines.FindPartialView(new ControllerContext(context.HttpContext, debug, context.Controller), "Information").View == null)
                    {
                        failures.Add("Admin/Debug/Information: not found");
                    }

                    // The content admin's _ViewStart (contentadmin/domaintransfer's view defers its redirect to the layout it chooses).
                    if (!HostingEnvironment.VirtualPathProvider.FileExists("~/Areas/ContentAdmin/Views/_ViewStart.cshtml"))
                    {
                        failures.Add("ContentAdmin/_ViewStart: not found");
                    }

                    // The views ContentItemActionResultHandler renders a page through, system resources: a mobile app page's
                    // (/Content/Item/<mobile cart>), robots.txt's (/robots.txt), a navigation-only page's (/Content/Item/<Products>).
                    foreach (var page in new[] { "MobileAppPage/Standard", "RobotsTxt/Standard", "NavigationOnly" })
                    {
                        if (!HostingEnvironment.VirtualPathProvider.FileExists("~/SystemResources/Views/Pages/" + page + ".cshtml"))
                        {
                            failures.Add("Pages/" + page + ": not found");
                        }
                    }
                }
                catch (Exception exception)
                {
                    failures.Add("Admin/Search/Indexing: " + exception.GetBaseException().Message);
                }

                // The API's JSON names, as the theme's templates read them: camelCase, a [Serializable] DTO's by its properties.
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(new Jalnotec.Core.Plugins.Pricing.ProductPriceDto { UnitNetPrice = 9.5m }, System.Web.Http.GlobalConfiguration.Configuration.Formatters.JsonFormatter.SerializerSettings);
                if (!json.Contains("\"unitNetPrice\":9.5"))
                {
                    failures.Add("JSON names: " + json);
                }

                return new[] { BootStrapper.IsComplete + " " + controllers.Count }.Concat(failures).ToArray();
            }

            /// <summary>The state the content admin's shell hands its script's updateShell for a language of that name, as the script's string literal reads it.</summary>
            public string ShellState(string languageName)
            {
                HttpContext.Current = new HttpContext(new SimpleWorkerRequest("contentadmin/shell/index", string.Empty, new StringWriter()));
                HttpContext.Current.Items[SiteContext.SiteContextCacheKey] = Mock.Of<ISiteContext>(o => o.WebsiteDto == new Jalnotec.Data.Entities.Dtos.WebsiteDto { MicroSiteIdentifiers = string.Empty });
                var route = new RouteData();
                route.Values["controller"] = "Shell";
                route.DataTokens["area"] = "ContentAdmin";
                var context = new ControllerContext(new HttpContextWrapper(HttpContext.Current), route, DependencyLocator.Current.GetInstance<Jalnotec.Admin.Controllers.SearchController>());
                var view = ViewEngines.Engines.FindView(context, "Index", null).View;
                var model = new Jalnotec.ContentAdmin.Models.Shell.ShellViewModel { Languages = new[] { new KeyValuePair<Guid, string>(Guid.NewGuid(), languageName) }, Websites = new KeyValuePair<Guid, string>[0] };
                var writer = new StringWriter();
                view.Render(new ViewContext(context, view, new ViewDataDictionary(model), new TempDataDictionary(), writer), writer);
                return System.Text.RegularExpressions.Regex.Unescape(System.Text.RegularExpressions.Regex.Match(writer.ToString(), @"updateShell\('((?:[^'\\]|\\.)*)'\)").Groups[1].Value);
            }

            /// <summary>
            /// An administrator's import of a category, queued on a connection of the site's own, which the site's
            /// integration broker runs on this thread after the host has served a request through the OWIN host on it,
            /// as its timer runs a job on a pool thread: whether the request's HttpContext stayed on the thread, then
            /// the job's status and log.
            /// </summary>
            public string[] ImportAfterARequest(string userName)
            {
                HttpContext.Current = null;
                // The thread's own site context, as a job's saves read it off a request: the default one that the
                // program builds needs a single default currency, which other tests' rows don't leave.
                SiteContext.SetSiteContext(new Mock<ISiteContext>().Object);
                var key = "Internal" + Guid.NewGuid().ToString("N");
                var file = new ExcelFile();
                var worksheet = file.Worksheets.Add("Category");
                var cells = new[] { "Website", "Category1.Name", "Name", "Default", key, key };
                for (var i = 0; i < cells.Length; i++)
                {
                    worksheet.Cells[i / 3, i % 3].Value = cells[i];
                }

                using (var stream = new MemoryStream())
                {
                    file.Save(stream);
                    stream.Position = 0;
                    DependencyLocator.Current.GetInstance<ISystemStorageProvider>().SaveStream("DataSet/ImportExport/" + key + ".xlsx", stream, true);
                }

                var unitOfWork = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork();
                var job = new IntegrationJob { Status = "Queued", RunStandalone = true, CreatedBy = userName, ExportObject = "Category", DatasetFileLocation = "DataSet/ImportExport/" + key + ".xlsx" };
                job.JobDefinition = new JobDefinition { Name = key, PostProcessor = "DataImporter", IntegrationConnection = new IntegrationConnection { Name = key, RunsOn = "Internal" } };
                unitOfWork.GetRepository<IntegrationJob>().Insert(job);
                unitOfWork.Save();
                var broker = (WindowsIntegrationBroker)DependencyLocator.Current.GetInstance<IWindowsIntegrationBroker>();
                var connection = new SiteConnectionInternal(DependencyLocator.Current.GetInstance<IWebServiceHandler>()) { IntegrationConnectionName = key };

                // A request that the connector answers at once ends on this thread; one that it answers later leaves it here.
                for (var i = 0; i < 20 && HttpContext.Current == null; i++)
                {
                    this.Get("CKFinder/connector", "command=Init", null, 1);
                }

                var requestContextStayed = HttpContext.Current != null;
                broker.ProcessNextIntegrationJob(connection, false);

                HttpContext.Current = null;
                var status = unitOfWork.GetRepository<IntegrationJob>().GetTableAsNoTracking().Single(o => o.Id == job.Id).Status;
                var logs = unitOfWork.GetRepository<IntegrationJobLog>().GetTableAsNoTracking().Where(o => o.IntegrationJobId == job.Id).Select(o => o.Message).ToList();
                FallBackCache.Clear();
                return new[] { requestContextStayed.ToString(), status }.Concat(logs).ToArray();
            }

            private sealed class Request : SimpleWorkerRequest
            {
                private readonly string cookie;

                public Request(string page, string query, string cookie)
                    : base(page, query, TextWriter.Null)
                {
                    this.cookie = cookie;
                }

                public System.Threading.ManualResetEventSlim Done { get; } = new System.Threading.ManualResetEventSlim();

                public int Status { get; private set; }

                public MemoryStream Body { get; } = new MemoryStream();

                public override string GetKnownRequestHeader(int index) => index == HeaderCookie ? this.cookie : base.GetKnownRequestHeader(index);

                public override void SendStatus(int statusCode, string statusDescription) => this.Status = statusCode;

                public override void SendResponseFromMemory(byte[] data, int length) => this.Body.Write(data, 0, length);

                public override void EndOfRequest() => this.Done.Set();
            }
        }

        [Fact]
        public void Run_BootsTheSite_AndTheContainerResolvesAControllerOfEachPart()
        {
            var result = this.boot.Run();

            Assert.StartsWith("True ", result[0]);
            Assert.True(int.Parse(result[0].Split(' ')[1]) > 1);
            Assert.Empty(result.Skip(1));
        }

        [Fact]
        public void Connector_AnswersEachRequestItself()
        {
            // Without the cookie the connector's authenticator refuses; with it the command is answered.
            var refused = this.boot.Get("CKFinder/connector", "command=Init", null, 50);
            var answered = this.boot.Get("CKFinder/connector", "command=Init", CkFinderAuthenticationService.CookieName + "=" + this.boot.FileManagerCookie("files"), 50);

            Assert.All(refused, o => Assert.Equal("403 {\"error\":{\"number\":403,\"message\":\"The file manager is not available for this user.\"}}", o));
            Assert.All(answered, o => Assert.Matches("^200 \\{\"enabled\":true.*\\}$", o));
        }

        [Fact]
        public void AJob_OnAThreadARequestStartedOn_RunsOutsideThatRequest()
        {
            var result = this.boot.ImportAfterARequest("admin_jobs");

            // Mono's host leaves on the thread a request that ended on another; the job reached its disposed objects.
            Assert.Equal("True", result[0]);
            Assert.True(result[1] == "Success", string.Join("\n", result));
        }

        [Fact]
        public void TheContentAdminShell_HandsItsScriptItsStateAsJson_WithANameInQuotes()
        {
            var state = Newtonsoft.Json.Linq.JObject.Parse(this.boot.ShellState("Deutsch \"DE\""));

            Assert.Equal("Deutsch \"DE\"", (string)state["Languages"][0]["Value"]);
        }

        private static void Link(string folder, params string[] targets) =>
            Run("ln", "-s " + string.Join(" ", targets.Select(o => "\"" + o + "\"")) + " \"" + folder + "\"");

        private static void Run(string program, string arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false }))
            {
                process.WaitForExit();
            }
        }
    }
}
