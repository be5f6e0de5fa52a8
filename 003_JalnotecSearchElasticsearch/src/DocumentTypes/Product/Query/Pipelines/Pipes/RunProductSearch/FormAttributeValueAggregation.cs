/*
 * Adds the attribute-value facet aggregations to the product search result, so that the search
 * response can report counts per attribute value. Execute first checks the settings that turn
 * attribute faceting on or off. It then builds one filter aggregation over the parent products and
 * stores it both on its own result property and in AllAggregations. When nested document
 * interaction is on, it also adds a matching aggregation over the nested ChildProducts entries. If
 * the caller asks for all attribute facets, the same pair is built again with the attribute value
 * filter left out, so values that the current selection hides still get counts.
 */
using System;

using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Core.Plugins.Search.ElasticEntity;
using Jalnotec.Core.Plugins.Pipelines;

using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    using Jalnotec.Indexing.Interfaces.Utilities;
    using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

    using System.Collections.Generic;
    using System.Linq;

    public sealed class FormAttributeValueAggregation : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public const string AttributeValueAggregationKey = "filters";
        public const string ChildProductsAttributeValueAggregationKey = "childProductsFilters";
        public const string ChildProductsAttributeValueAggReverseNestedKey = "productCount";

        public const string AllAttributeValueAggregationKey = "allAttributesFilters";
        public const string AllAttributeValueAggregationKeyChildProducts = "allAttributesFiltersChildProducts";

        private const int MaximumNumberOfAggregationBuckets = 65536;

        public int Order
        {
            get
            {
                return 1200;
            }
        }

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // Faceting must be requested for this search and attribute filters enabled in the
            // general settings, or nothing is added.
            if (!parameter.ProductSearchParameter.DoFacetedSearches || !result.SearchGeneralSettings.EnableAttributeFilters)
            {
                return result;
            }

            // When FilterOnSearch is off, a query with non-blank search criteria gets no attribute
            // facets, while a blank query still does.
            if (!result.SearchGeneralSettings.FilterOnSearch && parameter.ProductSearchParameter.SearchCriteria.IsNotBlank())
            {
                return result;
            }

            // Unlike the brand, price and product line pipes, this keeps every filter including
            // the attribute value filter, so the counts reflect the current attribute selection;
            // null entries are dropped before the AND query is built.
            var filters = result.FormProductFilterResult.AllFilters.Where(o => o != null).ToList();
            var attributeValueAggregationFilter = result.ElasticsearchQueryBuilder.MakeBooleanQuery(filters, Operation.And);

            // The child product filter is made of the restriction group filter and the child
            // attribute value filter, either of which may be null; for example, with only the
            // restriction group set, the AND query gets one clause.
            var childProductFilters = new QueryContainer[] { result.FormProductFilterResult.ChildProductsRestrictionGroupFilter , result.FormProductFilterResult.ChildProductsAttributeValueFilter }.Where(o => o != null).ToList();
            var attributeValueAggregationFilterChildProducts = result.ElasticsearchQueryBuilder.MakeBooleanQuery(childProductFilters, Operation.And);

            var nestedDocumentsInteractionEnabled = result.SearchGeneralSettings.NestedDocumentsInteractionEnabled;
            var websiteSpecificAttributesWebsiteFilters = "WebsiteAttributeFilters";
            var notWebsiteSpecificAttributesWebsiteFilters = "AttributeFilters";
            var websiteModificationFilters = "WebsiteFilters";
            var notWebsiteModificationFilters = "Filters";
            var childProducts = "ChildProducts";
            // The indexed field depends on two flags: nested interaction chooses between the
            // AttributeFilters-style and Filters-style names, then WebsiteSpecificAttributes
            // chooses the website variant; for example, nested on and website-specific off gives
            // "AttributeFilters".
            var webSiteModificationFilters =
                nestedDocumentsInteractionEnabled ? websiteSpecificAttributesWebsiteFilters : websiteModificationFilters;
            var modificationFilter =
                nestedDocumentsInteractionEnabled ? notWebsiteSpecificAttributesWebsiteFilters : notWebsiteModificationFilters;

            var attributeAggregationField = result.SearchGeneralSettings.WebsiteSpecificAttributes ? webSiteModificationFilters : modificationFilter;
            // The child field is always prefixed by the camel-cased ChildProducts path and, unlike
            // the parent field, ignores the nested flag: it is one of the two AttributeFilters
            // names.
            var attributeAggregationFieldChildProduct = result.SearchGeneralSettings.WebsiteSpecificAttributes ? $"{childProducts.ToCamelCase()}.{websiteSpecificAttributesWebsiteFilters.ToCamelCase()}" : $"{childProducts.ToCamelCase()}.{notWebsiteSpecificAttributesWebsiteFilters.ToCamelCase()}";

            // The terms buckets are capped by MaximumAttributeFacets; the delegate captures the
            // filter and field built above and runs only when the search request is assembled.
            result.AttributeValueAggregation = (FilterAggregationDescriptor<ElasticsearchProduct> f) => f.Filter(fd => attributeValueAggregationFilter)
                                                                                                    .Aggregations(ad => ad.Terms(
                                                                                                        AttributeValueAggregationKey,
                                                                                                        tt => tt.Field(attributeAggregationField.ToCamelCase())
                                                                                                                .Size(result.SearchGeneralSettings
                                                                                                                             .MaximumAttributeFacets)));
            result.AllAggregations.Add(AttributeValueAggregationKey, result.AttributeValueAggregation);

            // The child product aggregation is built only when nested document interaction is on;
            // otherwise the child aggregation property is left as it was.
            if (nestedDocumentsInteractionEnabled)
            {
                result.AttributeValueAggregationChildProducts = GetChildProductsAttributeValueAggregation(ChildProductsAttributeValueAggregationKey, attributeValueAggregationFilter, attributeValueAggregationFilterChildProducts, result.FormProductFilterResult, attributeAggregationFieldChildProduct);

                result.AllAggregations.Add(ChildProductsAttributeValueAggregationKey, result.AttributeValueAggregationChildProducts);
            }

            // The rest of the method runs only when all attribute facets are requested; the
            // aggregations already added stay in place either way.
            if (!parameter.ProductSearchParameter.GetAllAttributeFacets)
            {
                return result;
            }

            // Drops the attribute value filter, so these counts cover every attribute value
            // allowed by the other filters.
            var allFilters = GetFiltersWithoutAttributeValueFilter(result.FormProductFilterResult);

            var allAttributeValueAggregationFilter = result.ElasticsearchQueryBuilder.MakeBooleanQuery(allFilters, Operation.And);

            result.AllAttributeValueAggregation = (FilterAggregationDescriptor<ElasticsearchProduct> a) => a.Filter(fd => allAttributeValueAggregationFilter)
                                                                                                .Aggregations(ad => ad.Terms(
                                                                                                                    AllAttributeValueAggregationKey, tt =>
                                                                                                                        tt.Field(attributeAggregationField.ToCamelCase()).Size(result.SearchGeneralSettings.MaximumAttributeFacets)));

            result.AllAggregations.Add(AllAttributeValueAggregationKey, result.AllAttributeValueAggregation);

            if (nestedDocumentsInteractionEnabled)
            {
                // Here the child filter is the restriction group filter alone, without the child
                // attribute value filter, matching the parent side, which also leaves the
                // attribute selection out.
                result.AllAttributeValueAggregationChildProducts = GetChildProductsAttributeValueAggregation(AllAttributeValueAggregationKeyChildProducts, allAttributeValueAggregationFilter, result.FormProductFilterResult.ChildProductsRestrictionGroupFilter, result.FormProductFilterResult, attributeAggregationFieldChildProduct);

                result.AllAggregations.Add(AllAttributeValueAggregationKeyChildProducts, result.AllAttributeValueAggregationChildProducts);
            }

            return result;
        }

        /// <summary>
        /// Returns AllFilters without the entry equal to AttributeValueFilter and without nulls;
        /// for example, [category, null, attribute] becomes [category].
        /// </summary>
        internal static List<QueryContainer> GetFiltersWithoutAttributeValueFilter(FormProductFilterResult formProductFilterResult)
        {
            return formProductFilterResult.AllFilters.Where(o => o != formProductFilterResult.AttributeValueFilter).Where(o => o != null).ToList();
        }

        /// <summary>
        /// Wraps a terms aggregation in four levels: a filter on parent products, a nested step
        /// into ChildProducts, a filter on the child entries, and then the terms buckets. Each
        /// bucket holds a reverse-nested sub-aggregation under the productCount key with an empty
        /// path, which steps back out of the child nesting. The bucket count is fixed at
        /// MaximumNumberOfAggregationBuckets rather than taken from the settings.
        /// </summary>
        private static Func<FilterAggregationDescriptor<ElasticsearchProduct>, IFilterAggregation> GetChildProductsAttributeValueAggregation(string aggregationKey, QueryContainer aggregationFilter, QueryContainer aggregationFilterChildProducts, FormProductFilterResult formProductFilterResult, string attributeAggregationFieldChildProduct)
        {
            return (FilterAggregationDescriptor<ElasticsearchProduct> f) => f.Filter(fd => aggregationFilter)
                                                                          .Aggregations(a => a.Nested("childProductsAggs", n => n.Path(p => p.ChildProducts).Aggregations(aa => aa.Filter("childProductsAggsFilter", fl => fl.Filter(ft => aggregationFilterChildProducts).Aggregations(ad =>
                                                                              ad.Terms(
                                                                                  aggregationKey,
                                                                                  tt => tt.Field(attributeAggregationFieldChildProduct).Size(MaximumNumberOfAggregationBuckets).Aggregations(ag => ag.ReverseNested(ChildProductsAttributeValueAggReverseNestedKey, el => el.Path(string.Empty)))))))));
        }
    }
}
