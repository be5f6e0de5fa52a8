/*
 * Paged request parameter for a brand's product lines. A null ProductLineId lists lines with
 * paging, while a set one makes the search skip paging and require exactly one match.
 */
using System;

namespace Jalnotec.Brands.Services.Parameters
{
	using Jalnotec.Core.Services;
	using Jalnotec.Data.Entities;

	public class GetBrandProductLineCollectionParameter : PagingParameterBase
	{
		public Language Language { get; set; }

		public Guid? WebsiteId { get; set; }

		public Guid BrandId { get; set; }

		public Guid? ProductLineId { get; set; }

		public bool GetFeatured { get; set; }

		public bool GetSponsored { get; set; }

		public bool GetCustomProperties { get; set; }
	}
}
