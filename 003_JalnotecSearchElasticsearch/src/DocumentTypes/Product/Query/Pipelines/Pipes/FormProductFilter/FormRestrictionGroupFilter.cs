/*
 * Adds a restriction group filter to a product search by delegating to the restriction group
 * sub-pipeline. When nested document interaction is enabled, it also delegates to the child
 * products restriction group sub-pipeline, feeding it the group id lists from the first. The child
 * filter is stored on the result, where FormAttributeValueFilter reads it. A failure from either
 * sub-pipeline ends this pipe early without adding a filter. The settings it branches on are
 * placed on the result by GetSettings.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Core.Services;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
	public sealed class FormRestrictionGroupFilter : IPipe<FormProductFilterParameter, FormProductFilterResult>
	{
		/// <summary>
		/// Entry point to the sub-pipelines that build the restriction group filters.
		/// </summary>
		private readonly IProductSearchPipeline productSearchPipeline;

		public FormRestrictionGroupFilter(IProductSearchPipeline productSearchPipeline)
		{
			this.productSearchPipeline = productSearchPipeline;
		}

		public int Order
		{
			get
			{
				return 500;
			}
		}

		public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
		{
			// Runs only when the caller asked for restriction filtering and restrictions by item
			// are enabled in settings; otherwise nothing is added.
			if (!parameter.FormRestrictionGroupFilter || !result.ProductRestrictionsSettings.RestrictionsByItem)
			{
				return result;
			}

			var formRestrictionGroupFilterResult = this.productSearchPipeline.FormRestrictionGroupFilter(new FormRestrictionGroupFilterParameter(parameter.SiteContext, parameter.ElasticsearchQueryBuilder));
			if (formRestrictionGroupFilterResult.ResultCode != ResultCode.Success)
			{
				// Returns what PipelineHelper.CopyResult makes of the failed sub-result, skipping
				// the filter entirely.
				return PipelineHelper.CopyResult(result, formRestrictionGroupFilterResult);
			}

			if (!result.SearchGeneralSettings.NestedDocumentsInteractionEnabled)
			{
				result.RestrictionGroupFilter = formRestrictionGroupFilterResult.RestrictionGroupFilter;
			}
			else
			{
				var formChildProductsRestrictionGroupFilterResult = this.productSearchPipeline.FormChildProductsRestrictionGroupFilter(new FormChildProductsRestrictionGroupFilterParameter(parameter.SiteContext, parameter.ElasticsearchQueryBuilder, formRestrictionGroupFilterResult.WebsiteRestrictionGroups, formRestrictionGroupFilterResult.ShowOnlyRestrictionGroupIds, formRestrictionGroupFilterResult.ShowRestrictionGroupIds, formRestrictionGroupFilterResult.HideRestrictionGroupIds));
				if (formChildProductsRestrictionGroupFilterResult.ResultCode != ResultCode.Success)
				{
					return PipelineHelper.CopyResult(result, formChildProductsRestrictionGroupFilterResult);
				}

				result.ChildProductsRestrictionGroupFilter = formChildProductsRestrictionGroupFilterResult.RestrictionGroupFilter;
				// A parent passes if it has no nested child products at all, or if at least one
				// child matches the child restriction filter. Null entries are dropped before the
				// OR is built.
				var parentProductIsNotNestedChildProductMatchQuery =
					parameter.ElasticsearchQueryBuilder.MakeBooleanQuery(
						new[]
						{
							parameter.ElasticsearchQueryBuilder.MakeBooleanNotQuery(new[]
							{
								parameter.ElasticsearchQueryBuilder.MakeNestedFieldExistsQuery<ElasticsearchProduct>(nameof(ElasticsearchProduct.ChildProducts).ToCamelCase(), nameof(ElasticsearchProduct.ChildProducts).ToCamelCase()),
							}.ToList()),
							parameter.ElasticsearchQueryBuilder.MakeNestedQuery<ElasticsearchProduct>(nameof(ElasticsearchProduct.ChildProducts).ToCamelCase(), formChildProductsRestrictionGroupFilterResult.RestrictionGroupFilter),
						}.Where(o => o is object).ToList(), Operation.Or);
				// The parent's own restriction filter and the child condition are combined, with
				// null entries left out.
				result.RestrictionGroupFilter = parameter.ElasticsearchQueryBuilder.MakeBooleanQuery(
					new[]
					{
						formRestrictionGroupFilterResult.RestrictionGroupFilter,
						parentProductIsNotNestedChildProductMatchQuery
					}.Where(o => o is object).ToList());
			}

			// The filter is added to the shared list only when one was produced.
			if (result.RestrictionGroupFilter is object)
			{
				result.AllFilters.Add(result.RestrictionGroupFilter);
			}

			return result;
		}
	}
}
