/*
 * Runs the admin OData API in memory against the test database. AsConsoleAdministrator is the
 * shared path: it gives the container a mock IAuthenticationService granting the BRARETIA_Admin
 * role, limits controller discovery to the given types, runs ConfigureOdataStartupTask and waits
 * for its last step. It then checks that a request without an administrator is refused, runs the
 * job as a mocked console administrator, and restores the static context, data provider settings
 * and registration. Tests insert uniquely named rows and check them through fresh no-tracking
 * queries. Others resolve admin MVC controllers by "admin:" keys, and the log tests point app
 * settings at an Elasticsearch test server.
 */
namespace Jalnotec.Tests.Admin
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Reflection;
    using System.Text;
    using System.Threading;
    using System.Web.Http;
    using System.Web.Http.Dispatcher;

    using Jalnotec.Admin;
    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.Controllers;
    using Jalnotec.Admin.Controllers.OData;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Caching;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Data.Entities;
    using Jalnotec.IdentityServer;
    using Jalnotec.Plugins.IOC.Unity;
    using Jalnotec.Tests.Data;
    using Jalnotec.Tests.Search;
    using Jalnotec.WebFramework.Content.Interfaces;

    using IdentityServer3.Core.Models;

    using Microsoft.OData.Edm;

    using Moq;

    using Newtonsoft.Json.Linq;

    using Unity;

    using Xunit;

    /// <summary>
    /// The admin OData API at api/v1/admin as ConfigureOdataStartupTask maps it, its controllers made
    /// by the container the start fills, against the test database, for a console administrator.
    /// </summary>
    public class AdminODataTests : IDisposable
    {
        // The request's objects that these tests' child containers built with their stand-ins (kept, outside a
        // request, for the whole thread) stay out of the later tests.
        public void Dispose() => FallBackCache.Clear();

        /// <summary>
        /// Every path is relative to api/v1/admin/. A JSON body, when given, is sent as UTF-8
        /// application/json, and the call blocks for the response so each test reads it
        /// synchronously.
        /// </summary>
        private static HttpResponseMessage Send(HttpMessageInvoker invoker, HttpMethod method, string path, string json = null)
        {
            var request = new HttpRequestMessage(method, "http://localhost/api/v1/admin/" + path);
            if (json != null)
            {
                request.Content = new StringContent(json, Encoding.UTF8, "application/json");
            }

            return invoker.SendAsync(request, CancellationToken.None).Result;
        }

        [Fact]
        public void AdminMvcControllers_AreFoundByTheirAreaAndName()
        {
            var locator = TestDatabase.Locator;

            // The locator finds MVC controllers by "area:name" keys, here the help menu and the
            // admin settings controller under "admin".
            Assert.IsType<HelpMenuController>(locator.GetInstance<System.Web.Mvc.IController>("admin:helpmenu"));
            Assert.IsType<global::Jalnotec.Admin.Controllers.SystemSettingsController>(locator.GetInstance<System.Web.Mvc.IController>("admin:systemsettings"));
        }

        [Fact]
        public void EveryEntitySetOfTheAdminModel_AnswersThroughTheAdminRoute()
        {
            // The route names a set's controller by the set's name; the program's assembly holds them all.
            var assembly = typeof(ODataEdmModelProvider).Assembly;
            // Every concrete OData controller in the admin assembly, so the route can reach a
            // controller for each set.
            var controllers = assembly.GetTypes().Where(o => typeof(Microsoft.AspNet.OData.ODataController).IsAssignableFrom(o) && !o.IsAbstract).ToArray();
            // Keeps only sets whose entity type name resolves to an EntityBase class in that
            // assembly. A name the assembly doesn't hold resolves to null, which IsAssignableFrom
            // rejects.
            var entitySets = ODataEdmModelProvider.EdmModel.EntityContainer.EntitySets().Where(o => typeof(EntityBase).IsAssignableFrom(assembly.GetType(o.EntityType().FullTypeName()))).Select(o => o.Name).ToList();

            // Brands must be among them, which also keeps the next check from passing on an empty
            // list.
            Assert.Contains("Brands", entitySets);
            // The refusal is checked on "brands". The job then asks each set for one row and fails
            // on any that answers 404; other statuses are not checked here.
            AsConsoleAdministrator(
                controllers,
                "brands",
                invoker => Assert.Empty(entitySets.Where(o => Send(invoker, HttpMethod.Get, o + "?$top=1").StatusCode == HttpStatusCode.NotFound)));
        }

        /// <summary>
        /// Maps the admin route over the given controllers as the start does, checks that a request
        /// without an administrator is refused, then runs the job as a console administrator.
        /// </summary>
        private static void AsConsoleAdministrator(Type[] controllers, string path, Action<HttpMessageInvoker> job, HttpStatusCode refused = HttpStatusCode.Unauthorized)
        {
            var locator = TestDatabase.Locator;
            // The administrator's roles: the sign-in's service reads them through settings whose
            // cache tables the test database lacks (README).
            var container = locator.GetInstance<IUnityContainer>();
            // The others' tests take the real one again at the end.
            var authenticationService = container.Registrations.Last(o => o.RegisteredType == typeof(IAuthenticationService) && o.Name == null).MappedToType;
            // Registered on the parent container, so the child made next resolves the mock too;
            // every user name gets the one role.
            container.RegisterInstance(Mock.Of<IAuthenticationService>(o => o.GetRolesForUser(It.IsAny<string>()) == new List<RoleDto> { new RoleDto { RoleName = "BRARETIA_Admin" } }));
            // Controllers and their services resolve through a child of the program's container,
            // which sees the mock registered on the parent.
            var config = new HttpConfiguration { DependencyResolver = new UnityDependencyResolver(container.CreateChildContainer()) };
            var types = new Mock<IHttpControllerTypeResolver>();
            types.Setup(o => o.GetControllerTypes(It.IsAny<IAssembliesResolver>())).Returns(controllers);
            // Only the given controller types can be found, so each test routes to just the
            // controllers it names.
            config.Services.Replace(typeof(IHttpControllerTypeResolver), types.Object);
            // The startup task maps the admin route on this configuration; its first argument is
            // null here.
            new ConfigureOdataStartupTask(locator.GetInstance<IUnitOfWorkFactory>()).Run(null, config);
            // The task maps the route on a pool thread; its last change to the configuration is the
            // metadata filter (read here while it may still be adding it).
            SpinWait.SpinUntil(
                () =>
                {
                    // Enumerating Filters while the pool thread still adds to it can throw
                    // InvalidOperationException. That counts as not ready yet, and the check runs
                    // again, for up to two minutes.
                    try
                    {
                        return config.Filters.Any(o => o?.Instance is AdminApiMetadataFilter);
                    }
                    catch (InvalidOperationException)
                    {
                        return false;
                    }
                },
                TimeSpan.FromMinutes(2));
            // The administrator may use the console, sees PII and is in the role the mocked
            // authentication service grants, with a new user name for each call.
            var admin = new Mock<IAdminContext>();
            admin.Setup(o => o.UserProfile).Returns(new AdminUserProfile { UserName = "odata" + Guid.NewGuid().ToString("N").Substring(0, 8) });
            admin.Setup(o => o.UserIsAllowedInConsole()).Returns(true);
            admin.Setup(o => o.CanUserSeePiiData(It.IsAny<string>())).Returns(true);
            admin.Setup(o => o.IsUserInRole("BRARETIA_Admin")).Returns(true);
            // Outside a request the unit of work is one for all, and the controllers turn its lazy
            // loading off: the others' setting comes back at the end.
            var unitOfWork = TestDatabase.UnitOfWork();
            var dataProviderConfiguration = unitOfWork.DataProvider.GetConfiguration();
            // Disposing the invoker disposes the server it wraps.
            using (var invoker = new HttpMessageInvoker(new HttpServer(config)))
            {
                // A bare mock context answers false and null for everything, so this request is
                // the one without an administrator. Its status must equal refused, which is 401
                // unless the caller gives another.
                AdminContext.Current = new Mock<IAdminContext>().Object;
                Assert.Equal(refused, Send(invoker, HttpMethod.Get, path).StatusCode);
                // From here every request runs as the console administrator.
                AdminContext.Current = admin.Object;
                try
                {
                    job(invoker);
                }
                finally
                {
                    // Restored whatever the job did: the static context, the saved provider
                    // settings and the real authentication service type.
                    AdminContext.Current = null;
                    unitOfWork.DataProvider.SetConfiguration(dataProviderConfiguration);
                    container.RegisterType(typeof(IAuthenticationService), authenticationService);
                }
            }
        }

        [Fact]
        public void TaxExemptions_AreListedPatchedAndDeleted_ForAConsoleAdministratorOnly()
        {
            // A unique name, so the filtered count is exactly this test's row.
            var name = "Resale " + Guid.NewGuid().ToString("N").Substring(0, 8);
            AsConsoleAdministrator(
                new[] { typeof(TaxExemptionsController) },
                "taxexemptions",
                invoker =>
                {
                    // The row goes in through the unit of work, so only list, patch and delete go
                    // through the API.
                    var unitOfWork = TestDatabase.UnitOfWork();
                    var exemption = new TaxExemption { Name = name, Description = "For resale" };
                    unitOfWork.GetRepository<TaxExemption>().Insert(exemption);
                    unitOfWork.Save();
                    // Filter, order, paging and $count together; the count comes back as
                    // "@odata.count".
                    var listed = Send(invoker, HttpMethod.Get, $"taxexemptions?$filter=Name eq '{name}'&$orderby=Name&$top=5&$skip=0&$count=true");
                    // The PATCH body names only Description; the asserts read the database, not
                    // the response.
                    var patched = Send(invoker, new HttpMethod("PATCH"), $"taxexemptions({exemption.Id})", "{\"Description\":\"Resale certificate\"}");

                    Assert.Equal(1, (int)JObject.Parse(listed.Content.ReadAsStringAsync().Result)["@odata.count"]);
                    Assert.True(patched.IsSuccessStatusCode, patched.ToString());
                    // A fresh unit of work and a no-tracking query read what is in the database
                    // rather than an entity already tracked.
                    Assert.Equal("Resale certificate", TestDatabase.UnitOfWork().GetRepository<TaxExemption>().GetTableAsNoTracking().Single(o => o.Id == exemption.Id).Description);
                    // DELETE answers 204; after it the row is gone and a GET by its key answers
                    // 404.
                    Assert.Equal(HttpStatusCode.NoContent, Send(invoker, HttpMethod.Delete, $"taxexemptions({exemption.Id})").StatusCode);
                    Assert.False(TestDatabase.UnitOfWork().GetRepository<TaxExemption>().GetTableAsNoTracking().Any(o => o.Id == exemption.Id));
                    Assert.Equal(HttpStatusCode.NotFound, Send(invoker, HttpMethod.Get, $"taxexemptions({exemption.Id})").StatusCode);
                });
        }

        /// <summary>An archivable set listed with its archive filter takes the same query checks and limits as its plain list.</summary>
        [Fact]
        public void AnArchivableSetListedWithItsArchiveFilter_TakesTheListsQueryChecks()
        {
            var name = "Resale " + Guid.NewGuid().ToString("N").Substring(0, 8);
            AsConsoleAdministrator(
                new[] { typeof(TaxExemptionsController) },
                "taxexemptions",
                invoker =>
                {
                    var unitOfWork = TestDatabase.UnitOfWork();
                    unitOfWork.GetRepository<TaxExemption>().Insert(new TaxExemption { Name = name, Description = "For resale" });
                    unitOfWork.Save();
                    // A plain name test or'd with a nested any over States and their Websites. The
                    // new exemption has no states, so only its name can match, and both requests
                    // must count exactly 1.
                    var filter = $"Name eq '{name}' or States/any(s: s/Websites/any(w: w/Name eq '{name}'))";

                    // The same filter with and without archiveFilter=Both, so the archive path
                    // must accept the nested any and give the same count.
                    foreach (var path in new[] { $"taxexemptions?$filter={filter}&$count=true", $"taxexemptions?archiveFilter=Both&$filter={filter}&$count=true" })
                    {
                        var listed = Send(invoker, HttpMethod.Get, path);
                        Assert.True(listed.IsSuccessStatusCode, path + ": " + listed.Content.ReadAsStringAsync().Result);
                        Assert.Equal(1, (int)JObject.Parse(listed.Content.ReadAsStringAsync().Result)["@odata.count"]);
                    }
                });
        }

        [Fact]
        public void ASaveThatBreaksAForeignKey_AnswersAsABadBody()
        {
            var name = "Line " + Guid.NewGuid().ToString("N").Substring(0, 8);
            AsConsoleAdministrator(
                new[] { typeof(ProductLinesController), typeof(BrandsController), typeof(SalespersonsController) },
                "productlines",
                invoker =>
                {
                    var unitOfWork = TestDatabase.UnitOfWork();
                    // The brand's UrlSegment is the name with its space as a hyphen.
                    var brand = new Brand { Name = name, UrlSegment = name.Replace(' ', '-') };
                    var line = new ProductLine { Name = name, Brand = brand };
                    unitOfWork.GetRepository<ProductLine>().Insert(line);
                    unitOfWork.Save();
                    // A PATCH naming a brand id that no brand has.
                    var refused = Send(invoker, new HttpMethod("PATCH"), $"productlines({line.Id})", "{\"brandId\":\"" + Guid.NewGuid() + "\"}");

                    Assert.Equal(HttpStatusCode.BadRequest, refused.StatusCode);
                    // The 400's OData error carries the foreign key message in
                    // error.innererror.message, and the line keeps its first brand.
                    Assert.Contains("foreign key", (string)JObject.Parse(refused.Content.ReadAsStringAsync().Result)["error"]["innererror"]["message"]);
                    Assert.Equal(brand.Id, TestDatabase.UnitOfWork().GetRepository<ProductLine>().GetTableAsNoTracking().Single(o => o.Id == line.Id).BrandId);
                    // The brand itself then deletes with 204.
                    Assert.Equal(HttpStatusCode.NoContent, Send(invoker, HttpMethod.Delete, $"brands({brand.Id})").StatusCode);

                    // A delete of a row that another still names.
                    var customer = new Customer { CustomerNumber = name, CompanyName = name, PrimarySalesperson = new Salesperson { SalespersonNumber = name, Name = name } };
                    unitOfWork.GetRepository<Customer>().Insert(customer);
                    unitOfWork.Save();
                    // The requests made here share this unit of work, so it is cleared after the
                    // customer and salesperson are saved and before the DELETE.
                    unitOfWork.Clear(true);
                    // Deleting the customer's primary salesperson answers 400 with "foreign key"
                    // in the body, and the salesperson row stays.
                    var named = Send(invoker, HttpMethod.Delete, $"salespersons({customer.PrimarySalespersonId})");

                    Assert.Equal(HttpStatusCode.BadRequest, named.StatusCode);
                    Assert.Contains("foreign key", named.Content.ReadAsStringAsync().Result);
                    Assert.True(TestDatabase.UnitOfWork().GetRepository<Salesperson>().GetTableAsNoTracking().Any(o => o.Id == customer.PrimarySalespersonId));
                });
        }

        [Fact]
        public void SystemSettings_AreListedGotPatchedAndDeleted_ForAConsoleAdministratorOnly()
        {
            // A unique name, so the count of 1 is this row alone.
            var name = "Admin:Test" + Guid.NewGuid().ToString("N").Substring(0, 8);
            AsConsoleAdministrator(
                new[] { typeof(global::Jalnotec.Admin.Controllers.OData.SystemSettingsController) },
                "systemsettings",
                invoker =>
                {
                    // A create fills its defaults from the request's signed-in user, which a test has
                    // not (the running site's create is in the README).
                    var unitOfWork = TestDatabase.UnitOfWork();
                    var setting = new SystemSetting { Name = name, Value = "On" };
                    unitOfWork.GetRepository<SystemSetting>().Insert(setting);
                    unitOfWork.Save();
                    var id = setting.Id;
                    var listed = Send(invoker, HttpMethod.Get, $"systemsettings?$filter=Name eq '{name}'&$orderby=Name&$top=5&$count=true");
                    var got = Send(invoker, HttpMethod.Get, $"systemsettings({id})");
                    // The body uses the camel-case "value", and the stored Value must become
                    // "Off".
                    var patched = Send(invoker, new HttpMethod("PATCH"), $"systemsettings({id})", "{\"value\":\"Off\"}");

                    Assert.Equal(1, (int)JObject.Parse(listed.Content.ReadAsStringAsync().Result)["@odata.count"]);
                    // The serializer shows properties only to a request's signed-in user: here the answer alone.
                    Assert.Equal(HttpStatusCode.OK, got.StatusCode);
                    Assert.True(patched.IsSuccessStatusCode, patched.ToString());
                    Assert.Equal("Off", TestDatabase.UnitOfWork().GetRepository<SystemSetting>().GetTableAsNoTracking().Single(o => o.Id == id).Value);
                    // After the 204, the row is gone and a GET by its id answers 404.
                    Assert.Equal(HttpStatusCode.NoContent, Send(invoker, HttpMethod.Delete, $"systemsettings({id})").StatusCode);
                    Assert.False(TestDatabase.UnitOfWork().GetRepository<SystemSetting>().GetTableAsNoTracking().Any(o => o.Id == id));
                    Assert.Equal(HttpStatusCode.NotFound, Send(invoker, HttpMethod.Get, $"systemsettings({id})").StatusCode);
                });
        }

        [Fact]
        public void SystemSettings_Batch_SavesASettingsGroupsValues()
        {
            // An existing setting of a known group, written through the batch action.
            const string name = "SystemGeneral_OverwriteDuplicateMediaManagerFiles";
            AsConsoleAdministrator(
                new[] { typeof(global::Jalnotec.Admin.Controllers.OData.SystemSettingsController) },
                "systemsettings",
                invoker =>
                {
                    // The batch action takes a settings array of name/value pairs and a websiteId,
                    // which is null here.
                    var saved = Send(invoker, HttpMethod.Post, "systemsettings/Default.batch", "{\"settings\":[{\"name\":\"" + name + "\",\"value\":\"True\"}],\"websiteId\":null}");

                    Assert.True(saved.IsSuccessStatusCode, saved.ToString());
                    // Saved globally, or under the one website when the database holds only one (the provider's rule).
                    Assert.Equal("True", TestDatabase.UnitOfWork().GetRepository<SystemSetting>().GetTableAsNoTracking().Where(o => o.Name == name).OrderByDescending(o => o.ModifiedOn).First().Value);

                    // A group that no settings group answers to fails the batch: 500, with the error in the body.
                    var unknown = Send(invoker, HttpMethod.Post, "systemsettings/Default.batch", "{\"settings\":[{\"name\":\"NoSuchGroup_Value\",\"value\":\"True\"}],\"websiteId\":null}");
                    // The unknown name fails the whole batch with 500 and an OData error message.
                    Assert.Equal(HttpStatusCode.InternalServerError, unknown.StatusCode);
                    Assert.NotNull(JObject.Parse(unknown.Content.ReadAsStringAsync().Result)["error"]["message"]);
                });
        }

        [Fact]
        public void SystemSettings_TheConsolesSettings_ASettingWithNoGlobalRowAndNoValue_IsAnsweredWithoutAValue()
        {
            const string name = "AuthorizeDotNet_SuccessfulResponseCodes";
            // Only the Roles list is set on the context; this test calls the MVC controller, not
            // the OData route.
            AdminContext.Current = Mock.Of<IAdminContext>(o => o.Roles == new List<string> { "BRARETIA_Admin" });
            try
            {
                var controller = (global::Jalnotec.Admin.Controllers.SystemSettingsController)TestDatabase.Locator.GetInstance<System.Web.Mvc.IController>("admin:systemsettings");

                // GetSettings answers a JsonCamelCaseResult whose Data is the settings list.
                var settings = (IEnumerable<SystemSetting>)((global::Jalnotec.WebFramework.Mvc.JsonCamelCaseResult)controller.GetSettings(new[] { name })).Data;

                // This setting's global row (WebsiteId null) is in the answer with a null Value.
                Assert.Null(settings.Single(o => o.Name == name && o.WebsiteId == null).Value);
            }
            finally
            {
                // Reset so the static context reaches no later test.
                AdminContext.Current = null;
            }
        }

        [Fact]
        public void SystemSettings_Batch_EnablingBrands_RunsTheOptionalCreatorsForTheWebsite()
        {
            var container = TestDatabase.Locator.GetInstance<IUnityContainer>();
            // The default IContentInitializer type, registered again in the finally.
            var contentInitializer = container.Registrations.Last(o => o.RegisteredType == typeof(IContentInitializer) && o.Name == null).MappedToType;
            var initializer = new Mock<IContentInitializer>();
            // The mock replaces it on the program's container, so enabling brands calls this one.
            container.RegisterInstance(initializer.Object);
            // A website of its own: the setting is saved per website.
            var website = new Website { Name = "Brands", Description = "Brands", DomainName = "brands", Key = "Brands" + Guid.NewGuid().ToString("N"), IsActive = true, Theme = new Theme { Name = "Brands" } };
            var unitOfWork = TestDatabase.UnitOfWork();
            unitOfWork.GetRepository<Website>().Insert(website);
            unitOfWork.Save();
            var websiteId = website.Id;
            try
            {
                AsConsoleAdministrator(
                    new[] { typeof(global::Jalnotec.Admin.Controllers.OData.SystemSettingsController) },
                    "systemsettings",
                    invoker =>
                    {
                        // Turning brands off for the website runs no optional creator.
                        var off = Send(invoker, HttpMethod.Post, "systemsettings/Default.batch", "{\"settings\":[{\"name\":\"CatalogGeneral_EnableBrands\",\"value\":\"false\"}],\"websiteId\":\"" + websiteId + "\"}");
                        Assert.True(off.IsSuccessStatusCode, off.ToString());
                        initializer.Verify(o => o.RunOptional(It.IsAny<Guid>()), Times.Never);
                        // Turning them on calls RunOptional exactly once, with this website's id.
                        var on = Send(invoker, HttpMethod.Post, "systemsettings/Default.batch", "{\"settings\":[{\"name\":\"CatalogGeneral_EnableBrands\",\"value\":\"true\"}],\"websiteId\":\"" + websiteId + "\"}");
                        Assert.True(on.IsSuccessStatusCode, on.ToString());
                        initializer.Verify(o => o.RunOptional(websiteId), Times.Once);
                    });
            }
            finally
            {
                // Restores the real initializer before the rows are removed.
                container.RegisterType(typeof(IContentInitializer), contentInitializer);
                unitOfWork = TestDatabase.UnitOfWork();
                // The settings saved for this website are deleted and saved first, then the
                // website and its theme.
                foreach (var setting in unitOfWork.GetRepository<SystemSetting>().GetTable().Where(o => o.WebsiteId == websiteId).ToList())
                {
                    unitOfWork.GetRepository<SystemSetting>().Delete(setting);
                }

                unitOfWork.Save();
                // The theme id is read before the website is deleted.
                var themeId = website.ThemeId;
                unitOfWork.GetRepository<Website>().Delete(unitOfWork.GetRepository<Website>().Get(websiteId));
                unitOfWork.GetRepository<Theme>().Delete(unitOfWork.GetRepository<Theme>().Get(themeId));
                unitOfWork.Save();
                // Clears the settings provider's cache once the website's rows are gone.
                TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();
            }
        }

        [Fact]
        public void TheDealerRatingServiceAndPromotionResultLists_Answer()
        {
            AsConsoleAdministrator(
                new[] { typeof(DealersController), typeof(RatingServicesController), typeof(PromotionResultTypesController) },
                "dealers",
                invoker =>
                {
                    // The dealer list only needs to succeed. Rating services must include "Flat",
                    // and promotion result types must carry "label" in some case.
                    var dealers = Send(invoker, HttpMethod.Get, "dealers?$top=1&$count=true");
                    var ratingServices = Send(invoker, HttpMethod.Get, "ratingservices");
                    var promotionResults = Send(invoker, HttpMethod.Get, "promotionresulttypes");

                    Assert.True(dealers.IsSuccessStatusCode, dealers.ToString());
                    Assert.Contains("\"Flat\"", ratingServices.Content.ReadAsStringAsync().Result);
                    // Each result's parameters carry their labels, through the admin's localizer.
                    Assert.Contains("\"label\"", promotionResults.Content.ReadAsStringAsync().Result, StringComparison.OrdinalIgnoreCase);
                });
        }

        [Fact]
        public void ApplicationEsLogs_ListsTheApplicationsDocumentsOfTheLogIndex_WhichHaveAnEntityDefinition()
        {
            // The log index on the Elasticsearch stand-in: an application's document and an integration job's.
            var settings = (NameValueCollection)typeof(AppSettingProvider).GetField("settings", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppSettingProvider.Current);
            // StartServer returns the test server's process, killed in the finally; the WebClient
            // sends JSON.
            using (var server = ElasticsearchNextSearchTests.StartServer())
            using (var http = new WebClient { Headers = { [HttpRequestHeader.ContentType] = "application/json" } })
            {
                try
                {
                    // The log settings point at the same test server, and the pattern logs-*
                    // covers the logs-app index written below.
                    settings["SpireLogsServerUrl"] = settings["ElasticsearchNextServerUrl"];
                    settings["SpireLogsIndexPattern"] = "logs-*";
                    // Two documents, keyed a1 and j1, that differ only in their source.
                    http.UploadString(settings["SpireLogsServerUrl"] + "/logs-app/_doc/a1", "PUT", "{\"source\":\"applicationLog\"}");
                    http.UploadString(settings["SpireLogsServerUrl"] + "/logs-app/_doc/j1", "PUT", "{\"source\":\"integrationJob\"}");
                    AsConsoleAdministrator(
                        new[] { typeof(ApplicationEsLogsController) },
                        "applicationeslogs",
                        invoker =>
                        {
                            // Only a1, with the application log source, counts; j1 is left out.
                            var listed = Send(invoker, HttpMethod.Get, "applicationeslogs?$orderby=Id&$count=true");
                            var read = Send(invoker, HttpMethod.Get, "applicationeslogs('a1')");

                            Assert.Equal(1, (int)JObject.Parse(listed.Content.ReadAsStringAsync().Result)["@odata.count"]);
                            Assert.Equal(HttpStatusCode.OK, read.StatusCode);
                            // A key with no document answers 404.
                            Assert.Equal(HttpStatusCode.NotFound, Send(invoker, HttpMethod.Get, "applicationeslogs('missing')").StatusCode);
                        });
                }
                finally
                {
                    // Killed even when the job fails.
                    server.Kill();
                }
            }

            // The serializer shows a signed-in user a document's properties by its entity definition.
            Assert.Contains(TestDatabase.Locator.GetInstance<IEntityDefinitionProvider>().GetByName("ApplicationEsLog").Properties, o => o.Name == "Source" && !o.IsHidden);
        }

        [Fact]
        public void SpireLogs_ListTheLogDocumentsOfTheSpireContainersOfTheNamespace()
        {
            // The log index on the Elasticsearch stand-in: a Spire container's entry, another container's, one with no level.
            var settings = (NameValueCollection)typeof(AppSettingProvider).GetField("settings", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppSettingProvider.Current);
            using (var server = ElasticsearchNextSearchTests.StartServer())
            using (var http = new WebClient { Headers = { [HttpRequestHeader.ContentType] = "application/json" } })
            {
                try
                {
                    settings["SpireLogsServerUrl"] = settings["ElasticsearchNextServerUrl"];
                    settings["SpireLogsIndexPattern"] = "logs-*";
                    settings["SpireLogsNamespaceName"] = "shop";
                    // A format template: {0} inserts an optional level field and {1} the container
                    // name, while doubled braces are literal JSON braces. Every entry is in
                    // namespace "shop", the one set above.
                    const string Entry = "{{\"@timestamp\":\"2026-12-01T10:00:00Z\",{0}\"message\":\"m\",\"kubernetes\":{{\"namespace_name\":\"shop\",\"container_name\":\"{1}\"}}}}";
                    // s1 is the spire-web container with a level, s2 another container with a
                    // level, and s3 spire-web with no level.
                    http.UploadString(settings["SpireLogsServerUrl"] + "/logs-spire/_doc/s1", "PUT", string.Format(Entry, "\"level\":\"Error\",", "spire-web"));
                    http.UploadString(settings["SpireLogsServerUrl"] + "/logs-spire/_doc/s2", "PUT", string.Format(Entry, "\"level\":\"Error\",", "nginx"));
                    http.UploadString(settings["SpireLogsServerUrl"] + "/logs-spire/_doc/s3", "PUT", string.Format(Entry, string.Empty, "spire-web"));
                    AsConsoleAdministrator(
                        new[] { typeof(SpireLogsController) },
                        "spirelogs",
                        invoker =>
                        {
                            // The namespace and container are read from the fields the mapping names for them.
                            var listed = JObject.Parse(Send(invoker, HttpMethod.Get, "spirelogs?$count=true").Content.ReadAsStringAsync().Result);

                            // Only s1 counts: s2 is in another container and s3 has no level.
                            Assert.Equal(1, (int)listed["@odata.count"]);
                            Assert.Equal(HttpStatusCode.OK, Send(invoker, HttpMethod.Get, "spirelogs('s1')").StatusCode);
                            // A document the list leaves out also answers 404 by key.
                            Assert.Equal(HttpStatusCode.NotFound, Send(invoker, HttpMethod.Get, "spirelogs('s2')").StatusCode);
                        });
                }
                finally
                {
                    // The namespace setting is removed so later tests read none.
                    settings.Remove("SpireLogsNamespaceName");
                    server.Kill();
                }
            }

            // Checked after the server is gone: the definition makes ContainerName visible.
            Assert.Contains(TestDatabase.Locator.GetInstance<IEntityDefinitionProvider>().GetByName("SpireLog").Properties, o => o.Name == "ContainerName" && !o.IsHidden);
        }

        [Fact]
        public void SsoClients_AreAddedChangedAndDeleted_AndTheTokenServerTakesThem()
        {
            // A unique client id, so the token server list holds at most this test's client under
            // it.
            var clientId = "sso" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Asks the token server's client list anew at each call, so every check sees the
            // latest change.
            Func<Client> tokenServerClient = () => SsoClientRepository.TokenServerClients().FirstOrDefault(o => o.ClientId == clientId);
            AsConsoleAdministrator(
                new[] { typeof(SsoClientsController) },
                "ssoclients",
                invoker =>
                {
                    // The body is left open so the same fields serve both POSTs; the second, with
                    // the same client id, must answer 400.
                    var body = "{\"clientId\":\"" + clientId + "\",\"clientName\":\"Partner portal\",\"enabled\":true,\"flow\":3,\"clientSecret\":\"s3cret\"";
                    Assert.Equal(HttpStatusCode.Created, Send(invoker, HttpMethod.Post, "ssoclients", body + "}").StatusCode);
                    Assert.Equal(HttpStatusCode.BadRequest, Send(invoker, HttpMethod.Post, "ssoclients", body + "}").StatusCode);
                    var read = JObject.Parse(Send(invoker, HttpMethod.Get, "ssoclients('" + clientId + "')").Content.ReadAsStringAsync().Result);
                    // The read answers whether a secret is set, but not the secret itself.
                    Assert.True((bool)read["hasClientSecret"]);
                    Assert.Null((string)read["clientSecret"]);
                    // The token server holds the secret as its Sha256 hash.
                    Assert.Equal("s3cret".Sha256(), tokenServerClient().ClientSecrets.Single().Value);

                    // A PATCH that renames the client and allows refresh tokens, which adds the
                    // offline_access scope.
                    Send(invoker, new HttpMethod("PATCH"), "ssoclients('" + clientId + "')", "{\"clientId\":\"" + clientId + "\",\"clientName\":\"Portal\",\"enabled\":true,\"flow\":3,\"allowRefreshTokens\":true}");
                    Assert.Equal("Portal", tokenServerClient().ClientName);
                    Assert.Contains("offline_access", tokenServerClient().AllowedScopes);
                    // After the 204 delete, the token server no longer holds the client.
                    Assert.Equal(HttpStatusCode.NoContent, Send(invoker, HttpMethod.Delete, "ssoclients('" + clientId + "')").StatusCode);
                    Assert.Null(tokenServerClient());

                    // An administrator without the console's roles gets the controller's own refusal, 403 "Forbidden".
                    var administrator = AdminContext.Current;
                    // A context with only a user name; every other answer is the mock's default.
                    AdminContext.Current = Mock.Of<IAdminContext>(o => o.UserProfile == new AdminUserProfile { UserName = "editor" });
                    var refused = Send(invoker, HttpMethod.Get, "ssoclients");
                    AdminContext.Current = administrator;
                    Assert.Equal(HttpStatusCode.Forbidden, refused.StatusCode);
                    // The body's OData error message is "Forbidden".
                    Assert.Equal("Forbidden", (string)JObject.Parse(refused.Content.ReadAsStringAsync().Result)["error"]["message"]);
                });
        }

        [Fact]
        public void EntityDefinitionsAndForms_AreListed_ForAConsoleAdministratorOnly()
        {
            var forms = TestDatabase.Locator.GetInstance<global::Jalnotec.Admin.FormBuilder.IFormRepository>();
            // A form for the Brand definition with a unique name. It is saved before the route is
            // mapped and removed by name in the finally.
            var form = new global::Jalnotec.Admin.FormBuilder.Form { Id = Guid.NewGuid(), Name = "brands" + Guid.NewGuid().ToString("N").Substring(0, 8), EntityDefinitionName = "Brand" };
            forms.Save(form);
            try
            {
                AsConsoleAdministrator(
                    new[] { typeof(EntityDefinitionsController), typeof(FormsController) },
                    "forms",
                    invoker =>
                    {
                        // Both lists filter to one row: the Brand definition and this form.
                        var definitions = Send(invoker, HttpMethod.Get, "entitydefinitions?$filter=Name eq 'Brand'&$count=true");
                        var listed = Send(invoker, HttpMethod.Get, $"forms?$filter=Id eq {form.Id}&$count=true");

                        Assert.Equal(1, (int)JObject.Parse(definitions.Content.ReadAsStringAsync().Result)["@odata.count"]);
                        Assert.Equal(1, (int)JObject.Parse(listed.Content.ReadAsStringAsync().Result)["@odata.count"]);
                        // Definitions are keyed by name and forms by Guid; an unknown form id
                        // answers 404.
                        Assert.Equal(HttpStatusCode.OK, Send(invoker, HttpMethod.Get, "entitydefinitions('Brand')").StatusCode);
                        Assert.Equal(HttpStatusCode.NotFound, Send(invoker, HttpMethod.Get, $"forms({Guid.NewGuid()})").StatusCode);
                    });
            }
            finally
            {
                forms.ClearJson(form.Name);
            }
        }

        [Fact]
        public void CategoriesWithParents_ACategoryWithItsParent_GivesTheParentsTreeOnce()
        {
            var key = Guid.NewGuid().ToString("N").Substring(0, 8);
            var unitOfWork = TestDatabase.UnitOfWork();
            // A root category with a new website and theme, saved first so its Id and WebsiteId
            // exist for the child.
            var tools = new Category { Website = new Website { Name = "Categories " + key, DomainName = key + ".example", Theme = new Theme { Name = "Categories " + key } }, Name = "Tools", ShortDescription = "Tools", UrlSegment = "tools-" + key };
            unitOfWork.GetRepository<Category>().Insert(tools);
            unitOfWork.Save();
            // Drills sits under Tools on the same website.
            var drills = new Category { WebsiteId = tools.WebsiteId, ParentId = tools.Id, Name = "Drills", ShortDescription = "Drills", UrlSegment = "drills-" + key };
            unitOfWork.GetRepository<Category>().Insert(drills);
            unitOfWork.Save();
            AsConsoleAdministrator(
                new[] { typeof(CategoriesController) },
                "categories",
                invoker =>
                {
                    // Posts both ids, the parent's and the child's.
                    var answer = Send(invoker, HttpMethod.Post, "categories/categoriesWithParents", "{\"value\":[\"" + tools.Id + "\",\"" + drills.Id + "\"]}");

                    Assert.True(answer.IsSuccessStatusCode, answer.ToString());
                    var roots = (JArray)JObject.Parse(answer.Content.ReadAsStringAsync().Result)["value"];
                    // The answer holds one root, Tools, since Drills falls under it rather than
                    // giving a tree of its own.
                    Assert.Equal(tools.Id, (Guid)roots.Single()["id"]);
                });
        }

        [Fact]
        public void SearchBoostAnalyzers_AreTheElasticsearchNextIndexersAnalyzers()
        {
            // The registration the SearchIndexerName setting "ElasticsearchNext" picks.
            var analyzers = TestDatabase.Locator.GetInstance<ISearchCustomAnalyzer>("SearchGeneral_SearchIndexerName_ElasticsearchNext").GetSearchBoostAnalyzers();

            // The ElasticsearchNext analyzer list includes the BraretiaIndexAnalyzer entry with
            // value braretiaIndexAnalyzer.
            Assert.Contains(analyzers, o => o.Name == "BraretiaIndexAnalyzer" && o.Value == "braretiaIndexAnalyzer");
        }

        [Fact]
        public void Translations_GiveTheAdminsLabelsAndLanguage()
        {
            var controller = TestDatabase.Locator.GetInstance<System.Web.Mvc.IController>("admin:translations");

            // Index answers a JsonCamelCaseResult, whose Data is turned into JSON to read
            // LanguageCode and Labels.
            var answer = JObject.FromObject(((global::Jalnotec.WebFramework.Mvc.JsonCamelCaseResult)((TranslationsController)controller).Index()).Data);

            // The test database gives enUS and no labels.
            Assert.Equal("enUS", (string)answer["LanguageCode"]);
            Assert.Empty(answer["Labels"]);
        }

        [Fact]
        public void Themes_ListEachWidgetClassWithTheThemesDefaultTemplate()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            var widgetClass = "Widget" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var theme = new Theme { Name = "Theme " + widgetClass };
            // The default template of a widget class no other row uses, on a new theme, at version
            // 3.
            var template = new ContentItemTemplate { ContentItemClass = widgetClass, Group = "Widgets", Name = "Standard", IsDefault = true, LastEditedVersionNumber = 3, Theme = theme };
            unitOfWork.GetRepository<ContentItemTemplate>().Insert(template);
            unitOfWork.Save();
            var controller = (global::Jalnotec.Admin.Controllers.ThemesController)TestDatabase.Locator.GetInstance<System.Web.Mvc.IController>("admin:themes");
            try
            {
                // WidgetTemplates lists a row per widget class, with that theme's default
                // template.
                var rows = ((IEnumerable<object>)((global::Jalnotec.WebFramework.Mvc.JsonCamelCaseResult)controller.WidgetTemplates(theme.Id)).Data).Cast<global::Jalnotec.Admin.Models.WidgetTemplateModel>().ToList();
                var row = rows.Single(o => o.ContentItemClass == widgetClass);

                // TemplateName joins Group and Name: "Widgets" and "Standard" give
                // "Widgets/Standard".
                Assert.Equal("Widgets/Standard", row.TemplateName);
                Assert.Equal(template.Id, row.ContentItemTemplateId);
                Assert.Equal(3, row.VersionNumber);
                // For a theme with no templates the class is still listed, with an empty
                // TemplateName.
                Assert.Equal(string.Empty, ((IEnumerable<object>)((global::Jalnotec.WebFramework.Mvc.JsonCamelCaseResult)controller.WidgetTemplates(Guid.NewGuid())).Data).Cast<global::Jalnotec.Admin.Models.WidgetTemplateModel>().Single(o => o.ContentItemClass == widgetClass).TemplateName);
            }
            finally
            {
                // The template and theme are deleted whatever the asserts did.
                unitOfWork.GetRepository<ContentItemTemplate>().Delete(template);
                unitOfWork.GetRepository<Theme>().Delete(theme);
                unitOfWork.Save();
            }
        }

        [Fact]
        public void ValidationTool_ChecksAProductsRestrictionsForACustomer_IndexedAndRealTime()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            var number = "VT" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var product = new Product { ErpNumber = number, Name = number, UrlSegment = number, UnitOfMeasure = "EA" };
            var billTo = new Customer { CustomerNumber = number, CompanyName = "Acme", IsBillTo = true, IsActive = true };
            // A group that hides the product from this bill-to, by its rows (the index tables) and its additions (real time).
            var group = new RestrictionGroup { Name = number, IsActive = true, DisplayType = "Hide" };
            // The product is both a row of the group and an addition. The bill-to is both an
            // addition and a group customer with ApplyWhenBillTo.
            group.Products.Add(product);
            group.ProductAdditions.Add(product);
            group.CustomerAdditions.Add(billTo);
            group.RestrictionGroupCustomers.Add(new RestrictionGroupCustomer { Customer = billTo, ApplyWhenBillTo = true });
            unitOfWork.GetRepository<RestrictionGroup>().Insert(group);
            unitOfWork.Save();
            // The index's product search is not asked when a group matches; the test database names no provider.
            var container = TestDatabase.Locator.GetInstance<IUnityContainer>().CreateChildContainer();
            container.RegisterInstance(Mock.Of<IProductSearchProvider>());
            // Resolved from the child, so the controller gets the mock search provider.
            var controller = (ValidationToolController)container.Resolve<System.Web.Mvc.IController>("admin:validationtool");

            // A new Guid as the third argument; for a known product the answer is a list of
            // checks.
            var checkedResult = JArray.FromObject(((global::Jalnotec.WebFramework.Mvc.JsonCamelCaseResult)controller.CheckProductRestrictions(product.Id, billTo.Id, Guid.NewGuid())).Data);
            var missing = JObject.FromObject(((global::Jalnotec.WebFramework.Mvc.JsonCamelCaseResult)controller.CheckProductRestrictions(Guid.NewGuid(), billTo.Id, Guid.NewGuid())).Data);

            // One indexed and one real-time check, in that order, each with Hide as the product's
            // visibility.
            Assert.Equal(new[] { "indexedResult", "realTimeResult" }, checkedResult.Select(o => (string)o["Name"]));
            Assert.All(checkedResult, o => Assert.Equal("Hide", (string)o["ActualVisibility"]));
            // An unknown product gives an object instead, with Success false and a "was not found"
            // message.
            Assert.False((bool)missing["Success"]);
            Assert.Contains("was not found", (string)missing["Message"]);
        }
    }
}
