/*
 * Builds the show-only part of a restriction group filter. When the result carries show-only group
 * ids, it creates one multivalue match on the restrictionGroups field and adds it to the result's
 * sub-filter list.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormRestrictionGroupFilter
{
	public sealed class FormShowOnlySubFilter : IPipe<FormRestrictionGroupFilterParameter, FormRestrictionGroupFilterResult>
	{
		public int Order
		{
			get
			{
				return 900;
			}
		}

		public FormRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormRestrictionGroupFilterParameter parameter, FormRestrictionGroupFilterResult result)
		{
			// With no show-only group ids, nothing is built and the result is returned as it is.
			if (!result.ShowOnlyRestrictionGroupIds.Any())
			{
				return result;
			}

			// Group ids are passed in their text form. For example, two ids give one query over
			// restrictionGroups listing both strings.
			result.ShowOnlySubFilter = parameter.ElasticsearchQueryBuilder.MakeFieldMultivalueQuery<ElasticsearchProduct>(nameof(ElasticsearchProduct.RestrictionGroups).ToCamelCase(), result.ShowOnlyRestrictionGroupIds.Select(o => o.ToString()));
			result.SubFilters.Add(result.ShowOnlySubFilter);

			return result;
		}
	}
}
