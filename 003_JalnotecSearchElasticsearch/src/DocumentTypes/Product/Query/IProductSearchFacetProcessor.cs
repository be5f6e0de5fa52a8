/*
 * Turns raw facet hits, given as pairs of a string key and a long count, into facet DTOs for
 * attribute types, categories, a price range, string facets and generic facets.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search.Dtos;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query
{
    public interface IProductSearchFacetProcessor : IDependency
    {
        /// <summary>
        /// This older overload lacks the restrictToCategory flag; because it is marked Obsolete,
        /// calls to it raise a compiler warning that points to the three-argument form.
        /// </summary>
        [Obsolete("Use ProcessAttributeTypeFacets(List<Tuple<string, long>>, Guid?, bool) instead.")]
        List<AttributeTypeFacetDto> ProcessAttributeTypeFacets(List<Tuple<string, long>> hits, Guid? categoryId);

        List<AttributeTypeFacetDto> ProcessAttributeTypeFacets(List<Tuple<string, long>> hits, Guid? categoryId, bool restrictToCategory);

        List<CategoryFacetDto> ProcessCategoryFacets(List<Tuple<string, long>> hits, Guid? selectedCategory);

        PriceRangeDto ProcessPriceRangeFacets(List<Tuple<string, long>> hits, int maximumHits);

        List<GenericFacetDto> ProcessStringFacets(List<Tuple<string, long>> hits);

        List<GenericFacetDto> ProcessGenericFacets(List<Tuple<string, long>> hits);
    }
}
