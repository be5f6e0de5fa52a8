/*
 * Paged result for a brand's categories that carries both the queries and the loaded data between
 * handler steps. Brand and both IQueryable properties start null, while every list starts empty,
 * so items can be added without a null check.
 */
namespace Jalnotec.Brands.Services.Results
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class GetBrandCategoryCollectionResult : PagingResultBase
    {
        public Brand Brand { get; set; }

        /// <summary>
        /// These are deferred queries that run only when enumerated, unlike the lists below, which
        /// hold items already loaded.
        /// </summary>
        public IQueryable<Category> CategoryQuery { get; set; }

        public IQueryable<BrandCategoryImage> BrandCategoryImagesQuery { get; set; }

        public IList<Guid> BrandCategoryIds { get; set; } = new List<Guid>();

        [Obsolete("This is no longer populated and will be removed")]
        public IList<Category> BrandCategories { get; set; } = new List<Category>();

        public IList<Guid> CategoryIds { get; set; } = new List<Guid>();

        public IList<Category> Categories { get; set; } = new List<Category>();

        public ICollection<BrandCategoryImage> BrandCategoryImages { get; set; } = new List<BrandCategoryImage>();

        public IList<GetBrandCategoryResult> GetBrandCategoryResults { get; set; } = new List<GetBrandCategoryResult>();
    }
}
