/*
 * Builds the filter that limits products by restriction group, and runs only when the parameter
 * asks for it and the settings enable restrictions by item. The product search pipeline supplies
 * the base query; with nested document interaction enabled, it also supplies a child product
 * filter that parents must satisfy. Any failing sub-pipeline result is copied onto this result and
 * returned at once. The final filter, when not null, is added to AllFilters.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Core.Services;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
    public sealed class FormRestrictionGroupFilter : IPipe<FormProductFilterParameter, FormProductFilterResult>
    {
        /// <summary>
        /// Pipeline used to run the two restriction group sub-pipelines.
        /// </summary>
        private readonly IProductSearchPipeline _productSearchPipeline;

        public FormRestrictionGroupFilter(IProductSearchPipeline productSearchPipeline)
        {
            _productSearchPipeline = productSearchPipeline;
        }

        public int Order => 700;

        public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
        {
            // ProductRestrictionsSettings is read from the result, so GetSettings must have filled
            // it in first.
            if (!parameter.FormRestrictionGroupFilter || !result.ProductRestrictionsSettings.RestrictionsByItem)
            {
                return result;
            }

            var formRestrictionGroupFilterResult = _productSearchPipeline.FormRestrictionGroupFilter(
                new FormRestrictionGroupFilterParameter(parameter.SiteContext, parameter.SearchQueryBuilder));
            // On failure, this result is returned through PipelineHelper.CopyResult with the
            // sub-pipeline's result, and no restriction filter is added.
            if (formRestrictionGroupFilterResult.ResultCode != ResultCode.Success)
            {
                return PipelineHelper.CopyResult(result, formRestrictionGroupFilterResult);
            }

            if (!result.SearchGeneralSettings.NestedDocumentsInteractionEnabled)
            {
                result.RestrictionGroupFilter = formRestrictionGroupFilterResult.RestrictionGroupFilter;
            }
            else
            {
                // The child filter is built from the website groups and the show-only, show and
                // hide ids that the first sub-pipeline returned, so both levels work from the same
                // groups.
                var formChildProductsRestrictionGroupFilterResult = _productSearchPipeline.FormChildProductsRestrictionGroupFilter(
                    new FormChildProductsRestrictionGroupFilterParameter(
                        parameter.SiteContext,
                        parameter.SearchQueryBuilder,
                        formRestrictionGroupFilterResult.WebsiteRestrictionGroups,
                        formRestrictionGroupFilterResult.ShowOnlyRestrictionGroupIds,
                        formRestrictionGroupFilterResult.ShowRestrictionGroupIds,
                        formRestrictionGroupFilterResult.HideRestrictionGroupIds));
                if (formChildProductsRestrictionGroupFilterResult.ResultCode != ResultCode.Success)
                {
                    return PipelineHelper.CopyResult(result, formChildProductsRestrictionGroupFilterResult);
                }

                result.ChildProductsRestrictionGroupFilter = formChildProductsRestrictionGroupFilterResult.RestrictionGroupFilter;

                // A parent passes this OR if it has no nested ChildProducts at all, or if at least
                // one child matches the child filter. Null entries are dropped before the OR is
                // built.
                var parentProductsRestrictionGroupFilter = parameter.SearchQueryBuilder.MakeBooleanQuery(new[]
                {
                    parameter.SearchQueryBuilder.MakeBooleanNotQuery(new[]
                    {
                        parameter.SearchQueryBuilder.MakeNestedFieldExistsQuery(
                            "ChildProducts".ToCamelCase(),
                            "ChildProducts".ToCamelCase())
                    }.ToList(), Operation.And),
                    parameter.SearchQueryBuilder.MakeNestedQuery(
                        "ChildProducts".ToCamelCase(),
                        formChildProductsRestrictionGroupFilterResult.RestrictionGroupFilter)
                }.Where(o => o != null).ToList(), Operation.Or);
                // The base filter and the parent clause are ANDed, again dropping null entries.
                result.RestrictionGroupFilter = parameter.SearchQueryBuilder.MakeBooleanQuery(new[]
                {
                    formRestrictionGroupFilterResult.RestrictionGroupFilter,
                    parentProductsRestrictionGroupFilter
                }.Where(o => o != null).ToList(), Operation.And);
            }

            if (result.RestrictionGroupFilter != null)
            {
                result.AllFilters.Add(result.RestrictionGroupFilter);
            }

            return result;
        }
    }
}
