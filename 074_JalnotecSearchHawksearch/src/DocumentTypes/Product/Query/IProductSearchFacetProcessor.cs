/*
 * Turns raw facet hits, each a string value paired with a count, into facet DTOs for generic,
 * attribute type, category, price range and string facets. The price-range method also takes a
 * maximum hit count.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search.Dtos;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query
{
    public interface IProductSearchFacetProcessor : IDependency
    {
        List<GenericFacetDto> ProcessGenericFacets(List<Tuple<string, long>> hits);
        
        /// <summary>
        /// Because the Obsolete error flag is false, callers of this overload get a compiler
        /// warning, not an error.
        /// </summary>
        [Obsolete("Use ProcessAttributeTypeFacets(List<Tuple<string, long>>, Guid?, bool) instead.", false)]
        List<AttributeTypeFacetDto> ProcessAttributeTypeFacets(List<Tuple<string, long>> hits, Guid? categoryId);
        
        List<AttributeTypeFacetDto> ProcessAttributeTypeFacets(List<Tuple<string, long>> hits, Guid? categoryId, bool restrictToCategory);
        
        List<CategoryFacetDto> ProcessCategoryFacets(List<Tuple<string, long>> hits, Guid? selectedCategory);

        PriceRangeDto ProcessPriceRangeFacets(List<Tuple<string, long>> hits, int maximumHits);

        List<GenericFacetDto> ProcessStringFacets(List<Tuple<string, long>> hits);
    }
}
