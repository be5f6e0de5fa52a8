/*
 * Builds the attribute-value facet aggregations for a product search and registers each one in
 * result.AllAggregations under its key. Execute first decides whether attribute facets apply at
 * all. It then builds one boolean filter for parent products and one for child products from
 * result.FormProductFilterResult, and picks the indexed attribute field from two settings. Past
 * those checks it adds the main terms aggregation, plus a nested child-product variant when nested
 * interaction is on. When every attribute facet is asked for, it repeats both with the attribute
 * value filter removed. Each aggregation is stored as a function over a descriptor and is built
 * only when invoked later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.Shared.Model.Aggregation;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class FormAttributeValueAggregation : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        /// <summary>
        /// These are the keys under which each aggregation is registered in AllAggregations and
        /// named inside it. productCount names the reverse-nested count beneath each child term
        /// bucket.
        /// </summary>
        public const string AttributeValueAggregationKey = "filters";
        public const string ChildProductsAttributeValueAggregationKey = "childProductsFilters";
        public const string ChildProductsAttributeValueAggReverseNestedKey = "productCount";
        public const string AllAttributeValueAggregationKey = "allAttributesFilters";
        public const string AllAttributeValueAggregationKeyChildProducts = "allAttributesFiltersChildProducts";
        /// <summary>
        /// A fixed bucket size for the child-product terms aggregation, which does not use the
        /// MaximumAttributeFacets setting that caps the parent aggregations.
        /// </summary>
        private const int MaximumNumberOfAggregationBuckets = 65536;
        public int Order => 1700;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // There are no attribute facets unless the request asks for faceted searches and
            // attribute filters are enabled in the general settings.
            if (!parameter.ProductSearchParameter.DoFacetedSearches || !result.SearchGeneralSettings.EnableAttributeFilters)
            {
                return result;
            }

            // With FilterOnSearch off, a request with non-blank search text gets no attribute
            // facets; only requests without search text go on.
            if (!result.SearchGeneralSettings.FilterOnSearch && parameter.ProductSearchParameter.SearchCriteria.IsNotBlank())
            {
                return result;
            }

            // The parent filter holds every non-null filter, the selected attribute value filter
            // included, so these counts follow the current selection.
            var attributeValueAggregationFilter = result.SearchQueryBuilder.MakeBooleanQuery(
                result.FormProductFilterResult.AllFilters.Where(o => o != null).ToList());

            // The child filter joins the restriction group filter and the child attribute value
            // filter, dropping whichever is null.
            var aggregationFilterChildProducts = result.SearchQueryBuilder.MakeBooleanQuery(
                new[] {
                    result.FormProductFilterResult.ChildProductsRestrictionGroupFilter,
                    result.FormProductFilterResult.ChildProductsAttributeValueFilter
                }.Where(o => o != null).ToList());

            // Nested interaction on gives WebsiteAttributeFilters or AttributeFilters, off gives
            // WebsiteFilters or Filters, and WebsiteSpecificAttributes then picks between the
            // pair. For example, website-specific attributes with nested interaction off yield
            // WebsiteFilters.
            var isNestedInteractionEnabled = result.SearchGeneralSettings.NestedDocumentsInteractionEnabled;
            var websiteAttributeAggregationField = isNestedInteractionEnabled ? "WebsiteAttributeFilters" : "WebsiteFilters";
            var defaultAttributeAggregationField = isNestedInteractionEnabled ? "AttributeFilters" : "Filters";

            var attributeAggregationField = result.SearchGeneralSettings.WebsiteSpecificAttributes ? websiteAttributeAggregationField : defaultAttributeAggregationField;
            // The child path is camel-cased ChildProducts, a dot, and the camel-cased attribute
            // field. It follows only WebsiteSpecificAttributes and is used only when nested
            // interaction is on.
            var attributeAggregationFieldChildProductPath = result.SearchGeneralSettings.WebsiteSpecificAttributes
                ? "ChildProducts".ToCamelCase() + "." + "WebsiteAttributeFilters".ToCamelCase()
                : "ChildProducts".ToCamelCase() + "." + "AttributeFilters".ToCamelCase();

            // A filter aggregation limited by the parent filter wraps a terms aggregation named
            // filters over the chosen field, with at most MaximumAttributeFacets buckets.
            result.AttributeValueAggregation = f => f.WithFilter(fd => attributeValueAggregationFilter).WithAggregations(
                ad => ad.WithTerm(
                    AttributeValueAggregationKey,
                    cd => cd.WithField(attributeAggregationField.ToCamelCase())
                        .WithSize(result.SearchGeneralSettings.MaximumAttributeFacets)));

            result.AllAggregations.Add(AttributeValueAggregationKey, result.AttributeValueAggregation);

            // childProducts
            if (isNestedInteractionEnabled)
            {
                result.AttributeValueAggregationChildProducts = GetChildProductsAttributeValueAggregation(
                    ChildProductsAttributeValueAggregationKey,
                    attributeValueAggregationFilter,
                    aggregationFilterChildProducts,
                    result.FormProductFilterResult,
                    attributeAggregationFieldChildProductPath);

                result.AllAggregations.Add(ChildProductsAttributeValueAggregationKey, result.AttributeValueAggregationChildProducts);
            }

            // The all-attribute aggregations below are built only when GetAllAttributeFacets is
            // set.
            if (!parameter.ProductSearchParameter.GetAllAttributeFacets)
            {
                return result;
            }

            // These are the same filters minus the attribute value filter, so the all-attribute
            // counts are not narrowed by attribute values already chosen.
            var allAttributeValueFilters = GetFiltersWithoutAttributeValueFilter(result.FormProductFilterResult);
            var allAttributeValueAggregationFilter = result.SearchQueryBuilder.MakeBooleanQuery(allAttributeValueFilters);

            result.AllAttributeValueAggregation = a => a.WithFilter(fd => allAttributeValueAggregationFilter).WithAggregations(
                ad => ad.WithTerm(
                    AllAttributeValueAggregationKey,
                    tt => tt.WithField(attributeAggregationField.ToCamelCase())
                        .WithSize(result.SearchGeneralSettings.MaximumAttributeFacets)));

            result.AllAggregations.Add(AllAttributeValueAggregationKey, result.AllAttributeValueAggregation);

            // childProducts
            if (isNestedInteractionEnabled)
            {
                // Here the child filter is only the restriction group filter, leaving out the
                // child attribute value filter to match the parent side.
                result.AllAttributeValueAggregationChildProducts = GetChildProductsAttributeValueAggregation(
                    AllAttributeValueAggregationKeyChildProducts,
                    allAttributeValueAggregationFilter,
                    result.FormProductFilterResult.ChildProductsRestrictionGroupFilter,
                    result.FormProductFilterResult,
                    attributeAggregationFieldChildProductPath);

                result.AllAggregations.Add(
                    AllAttributeValueAggregationKeyChildProducts,
                    result.AllAttributeValueAggregationChildProducts);
            }

            return result;
        }

        /// <summary>
        /// Returns AllFilters in their original order, without the current AttributeValueFilter
        /// entry and without null entries.
        /// </summary>
        internal static List<SearchQuery> GetFiltersWithoutAttributeValueFilter(FormProductFilterResult formProductFilterResult)
        {
            return
                formProductFilterResult.AllFilters
                    .Where(o => o != formProductFilterResult.AttributeValueFilter)
                    .Where(o => o != null).ToList();
        }

        /// <summary>
        /// Returns a descriptor function built in layers. It filters parent documents by
        /// aggregationFilter, then enters the ChildProducts nested path as childProductsAggs and
        /// filters the children as childProductsAggsFilter. Inside, it takes terms on the child
        /// attribute path under aggregationKey with up to 65536 buckets. Each bucket holds a
        /// reverse-nested aggregation, productCount, that steps back out of the child documents.
        /// </summary>
        private static Func<ISearchFilterAggregationDescriptor<ISearchProductObject>, ISearchFilterAggregation<ISearchProductObject>>
            GetChildProductsAttributeValueAggregation(
                string aggregationKey,
                SearchQuery aggregationFilter,
                SearchQuery aggregationFilterChildProducts,
                FormProductFilterResult formProductFilterResult,
                string attributeAggregationFieldChildProductPath)
        {
            return f => f.WithFilter(fd => aggregationFilter)
                .WithAggregations(
                        a => a.WithNested(
                                "childProductsAggs",
                                n => (ISearchNestedAggregation)n.WithPath(p => p.ChildProducts)
                                    .WithAggregations(
                                        aa => aa.WithFilter(
                                            "childProductsAggsFilter",
                                            fl => fl
                                                .WithFilter(ft => aggregationFilterChildProducts)
                                                .WithAggregations(
                                                    ad => ad.WithTerm(
                                                        aggregationKey,
                                                        tt => tt
                                                            .WithField(attributeAggregationFieldChildProductPath)
                                                            .WithSize(MaximumNumberOfAggregationBuckets)
                                                            .WithAggregations(
                                                                ag => ag.WithReverseNested(ChildProductsAttributeValueAggReverseNestedKey, el => el.WithPath(string.Empty))
                                                            )
                                                    )
                                                )
                                        )
                                    )
                            )
                    );
        }
    }
}
