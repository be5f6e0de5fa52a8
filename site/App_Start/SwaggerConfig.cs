namespace Jalnotec.Site
{
    using System.Web.Http;
    using Jalnotec.Swagger;
    using Swashbuckle.Application;

    /// <summary>
    /// The API documentation (019), as the documents' package's start file sets it up: a document of each
    /// version of <see cref="ApiConfig.Versions"/> at swagger/docs/{version} and their operations at
    /// swagger, through the part's filters and its caching provider.
    /// </summary>
    public static class SwaggerConfig
    {
        public static void Register(HttpConfiguration config)
        {
            config.EnableSwagger(c =>
            {
                c.MultipleApiVersions((description, version) => VersionOf(description.Route.RouteTemplate) == version, ApiConfig.Versions);
                c.ApiKey("access_token");
                c.OperationFilter(new CategoryTag());
                c.OperationFilter(new AccessTokenSecurityRequirements());
                c.SchemaFilter(new ComplexRequestObjectSchemaFilter());
                c.CustomProvider(provider => new CachingSwaggerProvider(provider));
            });
        }

        /// <summary>api/v1/admin/... is the admin API, api/v1/... and api/v2/... the storefront's.</summary>
        private static string VersionOf(string routeTemplate)
        {
            if (routeTemplate.StartsWith("api/v1/admin/"))
            {
                return "admin-v1";
            }

            return routeTemplate.StartsWith("api/v1/") ? "storefront-v1" : routeTemplate.StartsWith("api/v2/") ? "storefront-v2" : null;
        }
    }
}
