/*
 * When the parameter asks for it, limits hits to documents whose type field phrase-matches the
 * camel-cased name "Category".
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Pipes.RunCategorySearch
{
    /// <summary>
    /// Form the type filter.
    /// </summary>
    public sealed class FormTypeFilter : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        public int Order => 900;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            // The constructor never sets AddTypeFilter, so it stays false unless the caller sets
            // it, and then no type filter is added.
            if (!parameter.AddTypeFilter)
            {
                return result;
            }

            // Both the field name and the value go through ToCamelCase, so the index must store
            // the type in that same form.
            var filterQuery = result.SearchQueryBuilder.MakeFieldQuery("Type".ToCamelCase(), "Category".ToCamelCase(), FieldMatch.Phrase);
            result.AllFilters.Add(filterQuery);

            return result;
        }
    }
}
