/*
 * Request parameter for one category of a brand, with flags for HTML content, custom properties
 * and subcategories.
 */
using System;

namespace Jalnotec.Brands.Services.Parameters
{
	using Jalnotec.Core.Services;

	public class GetBrandCategoryParameter : ParameterBase
	{
		public Guid BrandId { get; set; }

		public Guid CategoryId { get; set; }

		public bool GetHtmlContent { get; set; }

		public bool GetCustomProperties { get; set; }

		public bool GetSubCategories { get; set; }
	}
}
