/*
 * Narrows a facet search to brands whose first character matches the request, by setting
 * result.Query to a phrase field query on the brand-first-character field.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Core.BootStrapper;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductFacetSearch
{
    /// <summary>
    /// This will form the query for the facets.
    /// </summary>
    [Dependency(typeof(IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>), Key = "FormQuery", Priority = 1)]
    public sealed class FormQuery : IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>
    {
        /// <summary>
        /// Order 300 follows InitializeSearchProperties (100), which supplies the
        /// SearchQueryBuilder used here.
        /// </summary>
        public int Order { get { return 300; } }

        public RunProductFacetSearchResult Execute(IUnitOfWork unitOfWork, RunProductFacetSearchParameter parameter, RunProductFacetSearchResult result)
        {
            var brandStartsWith = parameter.ProductFacetSearchParameter.BrandStartsWith;
            // With a null or empty BrandStartsWith, result.Query is left as it was, so this pipe
            // adds no brand restriction.
            if (!string.IsNullOrEmpty(brandStartsWith))
            {
                // Phrase match against the camel-cased field name: a request of "A" matches the
                // brand-first-character field against "A".
                result.Query = result.SearchQueryBuilder.MakeFieldQuery("BrandNameFirstCharacter".ToCamelCase(), brandStartsWith, FieldMatch.Phrase);
            }

            return result;
        }
    }
}
