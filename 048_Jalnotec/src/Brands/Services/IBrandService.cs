/*
 * Brand lookup contract, marked DependencyInterceptable. It returns a single brand or a
 * collection, a brand found by path, product lines and categories singly or as collections, and an
 * alphabet result. Each method takes a dedicated parameter and returns a dedicated result, so
 * callers build one parameter object per lookup.
 */
namespace Jalnotec.Brands.Services
{
    using Jalnotec.Brands.Services.Parameters;
    using Jalnotec.Brands.Services.Results;
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyInterceptable]
    public interface IBrandService : IDependency
    {
        GetBrandResult GetBrand(GetBrandParameter parameter);

        GetBrandCollectionResult GetBrandCollection(GetBrandCollectionParameter parameter);

        GetBrandProductLineResult GetBrandProductLine(GetBrandProductLineParameter getBrandProductLineParameter);

        GetBrandProductLineCollectionResult GetBrandProductLineCollection(GetBrandProductLineCollectionParameter getBrandProductLineCollectionParameter);

        GetBrandCategoryResult GetBrandCategory(GetBrandCategoryParameter getBrandCategoryParameter);

        GetBrandCategoryCollectionResult GetBrandCategoryCollection(GetBrandCategoryCollectionParameter getBrandCategoryCollectionParameter);
        
        GetBrandAlphabetResult GetBrandAlphabet(GetBrandAlphabetParameter parameter);

        GetBrandByPathResult GetBrandByPath(GetBrandByPathParameter parameter);
    }
}
