/*
 * Marks a Swagger operation as needing the access_token security scheme when its action's filter
 * pipeline holds an AuthorizeAttribute or AdminApiAuthorizationAttribute instance. Operations with
 * neither keep whatever security value they already had.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Description;
using System.Web.Http.Filters;
using Jalnotec.Admin.Attributes;
using Swashbuckle.Swagger;

namespace Jalnotec.Swagger
{
    public class AccessTokenSecurityRequirements : IOperationFilter
    {
        public void Apply(Operation operation, SchemaRegistry schemaRegistry, ApiDescription apiDescription)
        {
            var filters = apiDescription.ActionDescriptor.GetFilterPipeline()
              .Select(o => o.Instance).ToList();
            var isAuthorized = filters.OfType<AuthorizeAttribute>().Any()
                              || filters.OfType<AdminApiAuthorizationAttribute>().Any();

            if (isAuthorized)
            {
                // This assignment replaces any existing requirements rather than adding to them,
                // and the empty scope list names no scopes.
                operation.security = new List<IDictionary<string, IEnumerable<string>>>
                {
                    new Dictionary<string, IEnumerable<string>>
                    {
                        {"access_token", new List<string>()}
                    }
                };
            }
        }
    }
}
