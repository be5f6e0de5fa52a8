/*
 * Request parameter for a paged list of a brand's categories, optionally under one CategoryId.
 * MaximumDepth defaults to 1 unless the caller sets it.
 */
namespace Jalnotec.Brands.Services.Parameters
{
    using System;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class GetBrandCategoryCollectionParameter : PagingParameterBase
    {
        public Language Language { get; set; }

        public Guid BrandId { get; set; }

        public Guid? CategoryId { get; set; }

        public int MaximumDepth { get; set; } = 1;

        public bool GetHtmlContent { get; set; }

        public bool GetCustomProperties { get; set; }
    }
}
