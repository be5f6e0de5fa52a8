/*
 * Turns raw facet hits, each a pair of a string key and a long count, into facet DTOs for
 * attribute types, categories, price ranges, and string or generic facets.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search.Dtos;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query
{
    public interface IProductSearchFacetProcessor : IDependency
    {
        /// <summary>
        /// The Obsolete attribute carries no error flag, so calls to this two-argument overload
        /// still compile, only with a warning.
        /// </summary>
        [Obsolete("Use ProcessAttributeTypeFacets(List<Tuple<string, long>>, Guid?, bool) instead.")]
        List<AttributeTypeFacetDto> ProcessAttributeTypeFacets(List<Tuple<string, long>> hits, Guid? categoryId);

        List<AttributeTypeFacetDto> ProcessAttributeTypeFacets(List<Tuple<string, long>> hits, Guid? categoryId, bool restrictToCategory);

        /// <summary>
        /// selectedCategory is nullable, so category facets can be processed when no category is
        /// selected.
        /// </summary>
        List<CategoryFacetDto> ProcessCategoryFacets(List<Tuple<string, long>> hits, Guid? selectedCategory);

        /// <summary>
        /// Unlike the other methods here, this one takes an extra int, maximumHits, alongside the
        /// hits list and returns a single range object instead of a list.
        /// </summary>
        PriceRangeDto ProcessPriceRangeFacets(List<Tuple<string, long>> hits, int maximumHits);

        /// <summary>
        /// Used for brand and product line facets.
        /// </summary>
        /// <param name="hits">The list of hits</param>
        /// <returns>A List of GenericFacetDto objects</returns>
        List<GenericFacetDto> ProcessStringFacets(List<Tuple<string, long>> hits);

        List<GenericFacetDto> ProcessGenericFacets(List<Tuple<string, long>> hits);
    }
}
