/*
 * Pipeline input for building a brand result, with flags choosing top sellers, HTML content and
 * custom properties.
 */
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Brands.Services.Pipelines.Parameters
{
	public class CreateGetBrandResultParameter : PipeParameterBase
	{
		public Language Language { get; set; }

		public Brand Brand { get; set; }

		public bool GetHtmlContent { get; set; }

		public bool GetCustomProperties { get; set; }

		public bool GetTopSellers { get; set; }

		public IList<ProductDto> TopSellerProducts { get; set; }

		/// <summary>
		/// Starts as an empty list, so pipes can add custom properties without a null check.
		/// </summary>
		public IList<CustomProperty> CustomProperties { get; set; } = new List<CustomProperty>();
	}
}
