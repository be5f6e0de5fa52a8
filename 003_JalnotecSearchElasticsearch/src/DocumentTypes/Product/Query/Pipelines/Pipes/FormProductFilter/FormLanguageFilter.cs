/*
 * Restricts a product search to the current site language by matching the languageCode field
 * against the lowercased code from the site context, then adds that filter to the result's shared
 * list.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
	public sealed class FormLanguageFilter : IPipe<FormProductFilterParameter, FormProductFilterResult>
	{
		public int Order
		{
			get
			{
				return 300;
			}
		}

		public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
		{
			// Without a language in the site context, no language filter is added and language
			// does not limit the search.
			if (parameter.SiteContext.LanguageDto == null)
			{
				return result;
			}

			result.LanguageFilter = parameter.ElasticsearchQueryBuilder.MakeFieldQuery(nameof(ElasticsearchProduct.LanguageCode).ToCamelCase(), parameter.SiteContext.LanguageDto.LanguageCode.ToLower());
			result.AllFilters.Add(result.LanguageFilter);

			return result;
		}
	}
}
