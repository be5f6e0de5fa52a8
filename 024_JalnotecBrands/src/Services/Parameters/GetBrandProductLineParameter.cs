/*
 * Request parameter for a single product line of a brand; both ids are required, non-nullable
 * values.
 */
using System;

namespace Jalnotec.Brands.Services.Parameters
{
	using Jalnotec.Core.Services;

	public class GetBrandProductLineParameter : ParameterBase
	{
		public Guid BrandId { get; set; }

		public Guid ProductLineId { get; set; }

		public bool GetCustomProperties { get; set; }
	}
}
