/*
 * Paged result for a brand's categories. It holds deferred queries alongside materialized lists
 * and per-category results.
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
        /// Because this is IQueryable, nothing runs until it is enumerated. The lists below are
        /// separate from it and start empty.
        /// </summary>
        public IQueryable<Category> CategoryQuery { get; set; }

        public IQueryable<BrandCategoryImage> BrandCategoryImagesQuery { get; set; }

        /// <summary>
        /// Every list here starts empty rather than null, so code can add to it or iterate it
        /// without a null check.
        /// </summary>
        public IList<Guid> BrandCategoryIds { get; set; } = new List<Guid>();

        [Obsolete("This is no longer populated and will be removed")]
        public IList<Category> BrandCategories { get; set; } = new List<Category>();

        public IList<Guid> CategoryIds { get; set; } = new List<Guid>();

        public IList<Category> Categories { get; set; } = new List<Category>();

        public ICollection<BrandCategoryImage> BrandCategoryImages { get; set; } = new List<BrandCategoryImage>();

        public IList<GetBrandCategoryResult> GetBrandCategoryResults { get; set; } = new List<GetBrandCategoryResult>();
    }
}
