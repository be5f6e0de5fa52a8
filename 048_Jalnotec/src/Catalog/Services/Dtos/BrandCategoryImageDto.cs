/*
 * Holds a small image path and its alt text as plain settable strings.
 */
using Jalnotec.Catalog.Services.V2.Utilities;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Dtos
{
	public class BrandCategoryImageDto
	{
		public string SmallImagePath { get; set; }

		public string ImageAltText { get; set; }
	}
}
