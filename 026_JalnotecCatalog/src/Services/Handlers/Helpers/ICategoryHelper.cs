/*
 * Declares category helpers that each work through a caller-supplied unit of work: listing a
 * website's category facets, producing dictionaries that map a Guid to lists of categories, and
 * counting a category's products for a website with an optional customer-product flag.
 */
using System;
using System.Collections.Generic;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Handlers.Helpers
{
    public interface ICategoryHelper : IDependency
    {
        List<CategoryFacetDto> AllCategoryFacets(IUnitOfWork unitOfWork, Guid websiteId);
        Dictionary<Guid, List<Category>> GetCategoryDictionary(IUnitOfWork unitOfWork);
        Dictionary<Guid, List<Category>> BuildCategoryDictionary(IUnitOfWork unitOfWork);
        int CategoryProductCount(IUnitOfWork unitOfWork, Guid websiteId, Guid categoryId, bool? customerProductInclude);
        bool? GetCustomerProductInclude(IUnitOfWork unitOfWork);
    }
}
