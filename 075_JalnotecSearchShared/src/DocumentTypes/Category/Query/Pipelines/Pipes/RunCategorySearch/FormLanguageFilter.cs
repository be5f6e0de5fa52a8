/*
 * When the site context has a language, restricts hits to documents whose languageCode
 * phrase-matches that language's code.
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
    /// Form the language filter.
    /// </summary>
    public sealed class FormLanguageFilter : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        public int Order => 700;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            // With no language on the context, no filter is added and documents of every language
            // can match.
            if (result.SiteContext.LanguageDto == null)
            {
                return result;
            }

            // The code is lower-cased using current-culture rules, so "EN-US" is sent as "en-us";
            // a null LanguageCode would throw at this call.
            var filterQuery = result.SearchQueryBuilder.MakeFieldQuery("LanguageCode".ToCamelCase(), result.SiteContext.LanguageDto.LanguageCode.ToLower(), FieldMatch.Phrase);
            result.AllFilters.Add(filterQuery);

            return result;
        }
    }
}
