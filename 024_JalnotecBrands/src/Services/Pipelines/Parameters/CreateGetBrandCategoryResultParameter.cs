/*
 * Pipeline input for building one brand category result from a brand, a category, an optional
 * image row, a language and detail flags.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Brands.Services.Pipelines.Parameters
{
	public class CreateGetBrandCategoryResultParameter : PipeParameterBase
	{
		public Language Language { get; set; }

		public Brand Brand { get; set; }

		public ICategory Category { get; set; }

		/// <summary>
		/// May be null; PopulateFeaturedImageFields then looks the image up by brand and category
		/// id.
		/// </summary>
		public BrandCategoryImage BrandCategoryImage { get; set; }

		public bool GetHtmlContent { get; set; }

		public bool GetCustomProperties { get; set; }
	}
}
