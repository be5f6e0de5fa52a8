/*
 * Restricts products to the site context's language by matching the LanguageCode field, and adds
 * nothing when the context has no language.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
    public sealed class FormLanguageFilter : IPipe<FormProductFilterParameter, FormProductFilterResult>
    {
        public int Order => 300;

        public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
        {
            if (parameter.SiteContext.LanguageDto == null)
            {
                return result;
            }

            // The code is lower-cased before matching, so a context code of EN is queried as en.
            result.LanguageFilter = parameter.SearchQueryBuilder.MakeFieldQuery("LanguageCode".ToCamelCase(), parameter.SiteContext.LanguageDto.LanguageCode.ToLower());
            result.AllFilters.Add(result.LanguageFilter);

            return result;
        }
    }
}
