/*
 * Replaces an operation's Swagger tags with a single category tag taken from its route. Admin
 * routes, whose template starts with api/v1/admin/, use the controller name cut before V1 and
 * passed through SplitCamelCase. All other routes use the third path segment with its first letter
 * capitalized. A blank category leaves the existing tags untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http.Description;
using Swashbuckle.Swagger;

namespace Jalnotec.Swagger
{
    public class CategoryTag : IOperationFilter
    {
        public void Apply(Operation operation, SchemaRegistry schemaRegistry, ApiDescription apiDescription)
        {
            var categoryName = apiDescription.Route.RouteTemplate.StartsWith("api/v1/admin/")
                ? GetCategoryNameAdmin(apiDescription)
                : GetCategoryNameStorefront(apiDescription);

            if (categoryName.IsBlank())
            {
                return;
            }

            ReplaceOperationTags(operation, categoryName);
        }

        private string GetCategoryNameAdmin(ApiDescription apiDescription)
        {
            var apiVersionToken = "V1";

            var category = apiDescription.ActionDescriptor.ControllerDescriptor.ControllerName;

            // IndexOf returns the first occurrence, so a controller named OrdersV1 is cut to
            // Orders. A name without V1 is used whole.
            var lastIndexOfApiVersion = category.IndexOf(apiVersionToken, StringComparison.InvariantCulture);
            if (lastIndexOfApiVersion > -1)
            {
                category = category.Substring(0, lastIndexOfApiVersion);
            }

            return category.SplitCamelCase();
        }

        private string GetCategoryNameStorefront(ApiDescription apiDescription)
        {
            // Index 2 is the third segment, so a template api/v1/carts/{id} gives carts and then
            // Carts. A template with fewer than three segments makes ElementAt throw.
            return CapitalizeWord(apiDescription.Route.RouteTemplate.Split('/').ElementAt(2));
        }

        private static string CapitalizeWord(string word)
        {
            if (word.IsBlank())
            {
                return string.Empty;
            }
            return word.Substring(0, 1).ToUpperInvariant() + word.Substring(1, word.Length - 1);
        }

        private static void ReplaceOperationTags(Operation operation, string tag)
        {
            var tags = new List<string> { tag };
            // The tag list is replaced outright, so any tags set earlier are discarded.
            operation.tags = tags;
        }
    }
}
