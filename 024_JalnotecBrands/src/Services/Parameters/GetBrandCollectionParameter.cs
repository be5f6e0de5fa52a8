/*
 * Paged request parameter for brand lists, with filters for ids, website, a starting text and a
 * manufacturer, plus detail and randomize flags.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Brands.Services.Parameters
{
	using Jalnotec.Core.Services;
	using Jalnotec.Data.Entities;

	public class GetBrandCollectionParameter : PagingParameterBase
	{
		/// <summary>
		/// Starts as an empty list rather than null, so callers can add ids without creating the
		/// list first.
		/// </summary>
		public IList<Guid> BrandIds { get; set; } = new List<Guid>();

		public Language Language { get; set; }

		public Guid? BrandId { get; set; }

		public Guid? WebsiteId { get; set; }

		public string StartsWith { get; set; }

		public string Manufacturer { get; set; }

		public bool GetTopSellers { get; set; }

		public bool GetHtmlContent { get; set; }

		public bool GetCustomProperties { get; set; }

		public bool Randomize { get; set; }
	}
}
