/*
 * Paged request parameter for a brand's categories. MaximumDepth defaults to 1, and CategoryId may
 * be null to leave the category unspecified.
 */
using System;

namespace Jalnotec.Brands.Services.Parameters
{
	using Jalnotec.Core.Services;
	using Jalnotec.Data.Entities;

	public class GetBrandCategoryCollectionParameter : PagingParameterBase
	{
		public int MaximumDepth { get; set; } = 1;

		public Language Language { get; set; }

		public Guid BrandId { get; set; }

		public Guid? CategoryId { get; set; }

		public bool GetHtmlContent { get; set; }

		public bool GetCustomProperties { get; set; }
	}
}
