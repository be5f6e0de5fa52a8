/*
 * Contract for brand lookups: single brands, brand collections, product lines, categories, the
 * brand alphabet and lookup by path. Each method takes one parameter object and returns its own
 * result type.
 */
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Brands.Services
{
    [DependencyInterceptable]
    public interface IBrandService : IDependency
    {
        GetBrandResult GetBrand(GetBrandParameter parameter);

        /// <summary>
        /// BrandGalleryPreparer calls this with website, randomize flag, ID filter and paging set,
        /// then reads the result's Brands list.
        /// </summary>
        GetBrandCollectionResult GetBrandCollection(GetBrandCollectionParameter parameter);

        GetBrandProductLineResult GetBrandProductLine(GetBrandProductLineParameter getBrandProductLineParameter);

        GetBrandProductLineCollectionResult GetBrandProductLineCollection(
            GetBrandProductLineCollectionParameter getBrandProductLineCollectionParameter);

        GetBrandCategoryResult GetBrandCategory(GetBrandCategoryParameter getBrandCategoryParameter);

        GetBrandCategoryCollectionResult GetBrandCategoryCollection(
            GetBrandCategoryCollectionParameter getBrandCategoryCollectionParameter);

        GetBrandAlphabetResult GetBrandAlphabet(GetBrandAlphabetParameter parameter);

        GetBrandByPathResult GetBrandByPath(GetBrandByPathParameter parameter);
    }
}
