/*
 * Builds Web API configurations in memory, serves them through HttpServer to an HttpClient, and
 * reads back the Swagger JSON and page. The first test sets up Swashbuckle by hand with
 * CategoryTag, AccessTokenSecurityRequirements and CachingSwaggerProvider over a single widget
 * controller. The second uses the site's own SwaggerConfig.Register with a controller that takes
 * WishListModel, and inspects how that model's list properties are described. In both tests the
 * controller type resolver is replaced, so only the named controller is discovered.
 */
namespace Jalnotec.Tests.WebFramework
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Web.Http;
    using System.Web.Http.Dispatcher;
    using Jalnotec.Swagger;
    using Jalnotec.WishLists.WebApi.V1.ApiModels;
    using Newtonsoft.Json.Linq;
    using Swashbuckle.Application;
    using Xunit;

    [RoutePrefix("api/v1/widgetthings")]
    public class WidgetThingsV1Controller : ApiController
    {
        /// <summary>
        /// Only this action carries Authorize, so the document should ask for the token here and
        /// not on Post.
        /// </summary>
        [Route("{id}"), Authorize]
        public string Get(int id) => "thing";

        [Route("")]
        public string Post([FromBody] JObject thing) => (string)thing["name"];
    }

    [RoutePrefix("api/v1/widgetlists")]
    public class WidgetListsV1Controller : ApiController
    {
        [Route("")]
        public string Post([FromBody] WishListModel list) => list.Name;
    }

    /// <summary>The one controller of the test's API.</summary>
    public class ControllerTypes : IHttpControllerTypeResolver
    {
        /// <summary>
        /// Whatever assemblies are offered, only this controller is reported, so attribute routing
        /// maps just its two actions.
        /// </summary>
        public ICollection<Type> GetControllerTypes(IAssembliesResolver assembliesResolver) => new[] { typeof(WidgetThingsV1Controller) };
    }

    public class ListControllerTypes : IHttpControllerTypeResolver
    {
        public ICollection<Type> GetControllerTypes(IAssembliesResolver assembliesResolver) => new[] { typeof(WidgetListsV1Controller) };
    }

    /// <summary>
    /// The API documentation as the site sets it up (site/App_Start/SwaggerConfig): a version's
    /// document, through 019's filters and caching provider, tags each operation with its category and
    /// asks for the access token where the action is authorized.
    /// </summary>
    public class SwaggerTests
    {
        [Fact]
        public void SwaggerDocs_ListTheVersionsOperations_TaggedAndSecuredByThePartsFilters()
        {
            var config = new HttpConfiguration();
            config.EnableSwagger(c =>
            {
                // An action is placed in a version's document only when its route starts with the
                // widgetthings prefix and the version is storefront-v1, and ApiConfig.Versions
                // supplies the versions themselves.
                c.MultipleApiVersions((description, version) => description.Route.RouteTemplate.StartsWith("api/v1/widgetthings") && version == "storefront-v1", ApiConfig.Versions);
                // This declares the access_token key scheme that the security requirement on the
                // authorized action refers to.
                c.ApiKey("access_token");
                c.OperationFilter(new CategoryTag());
                c.OperationFilter(new AccessTokenSecurityRequirements());
                c.CustomProvider(provider => new CachingSwaggerProvider(provider));
            });
            // The resolver must be replaced before MapHttpAttributeRoutes, because that call finds
            // controllers through it.
            config.Services.Replace(typeof(IHttpControllerTypeResolver), new ControllerTypes());
            config.MapHttpAttributeRoutes();
            // EnsureInitialized builds the attribute routes now instead of leaving them for the
            // first request.
            config.EnsureInitialized();

            using (var client = new HttpClient(new HttpServer(config)))
            {
                // The host name does not matter, because HttpServer answers in memory without any
                // network.
                var document = JObject.Parse(client.GetStringAsync("http://localhost/swagger/docs/storefront-v1").GetAwaiter().GetResult());

                Assert.Equal("Storefront API V1", (string)document["info"]["title"]);
                var get = document["paths"]["/api/v1/widgetthings/{id}"]["get"];
                Assert.Equal("Widgetthings", (string)get["tags"][0]);
                // The {id} segment of the route becomes a parameter located in the path.
                Assert.Equal("path", (string)get["parameters"][0]["in"]);
                Assert.NotNull(get["security"][0]["access_token"]);
                // Post has no security entry because it is not authorized.
                Assert.Null(document["paths"]["/api/v1/widgetthings"]["post"]["security"]);
                // The plain /swagger address is served too, and its content names the Post
                // operation.
                Assert.Contains("POST /api/v1/widgetthings", client.GetStringAsync("http://localhost/swagger").GetAwaiter().GetResult());
            }
        }

        [Fact]
        public void SwaggerDocs_ShowARequestModelsKeyValuePairListsInline_ThroughTheSitesSchemaFilter()
        {
            var config = new HttpConfiguration();
            // The site's registration is used unchanged, including its version selection and
            // schema filter.
            Jalnotec.Site.SwaggerConfig.Register(config);
            config.Services.Replace(typeof(IHttpControllerTypeResolver), new ListControllerTypes());
            config.MapHttpAttributeRoutes();
            config.EnsureInitialized();

            using (var client = new HttpClient(new HttpServer(config)))
            {
                var document = JObject.Parse(client.GetStringAsync("http://swagger-lists/swagger/docs/storefront-v1").GetAwaiter().GetResult());

                // Definitions are keyed by the model's full type name.
                var properties = document["definitions"][typeof(WishListModel).FullName]["properties"];
                // No $ref means the item schema is written inline, and its properties are named
                // string and int32, each typed as a string.
                Assert.Null(properties["SendDayOfWeekPossibleValues"]["items"]["$ref"]);
                Assert.Equal("string", (string)properties["SendDayOfWeekPossibleValues"]["items"]["properties"]["string"]["type"]);
                Assert.Equal("string", (string)properties["SendDayOfMonthPossibleValues"]["items"]["properties"]["int32"]["type"]);
            }
        }
    }
}
