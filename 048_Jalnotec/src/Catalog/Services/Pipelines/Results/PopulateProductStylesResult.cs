/*
 * Result for PopulateProductStyles, gathering inventory, pricing, image and availability results
 * alongside the styled child products, restricted child ids and child DTOs.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Results
{
	public class PopulateProductStylesResult : PipeResultBase
	{
		/// <summary>
		/// These four nested results start null, while the three lists below start empty and are
		/// never null unless reassigned.
		/// </summary>
		public GetInventoryResult GetInventoryResult { get; set; }
		public GetProductPricingResult GetProductPricingResult { get; set; }
		public PopulateImagesResult PopulateImagesResult { get; set; }
		public PopulateAvailabilitiesResult PopulateAvailabilitiesResult { get; set; }

		public List<Product> StyledChildren { get; set; } = new List<Product>();

		/// <summary>
		/// A plain list of ids, kept apart from the StyledChildren entities and from their DTOs.
		/// </summary>
		public List<Guid> RestrictedStyledChildrenIds { get; set; } = new List<Guid>();

		public List<StyledProductDto> StyledChildrenDtos { get; set; } = new List<StyledProductDto>();
	}
}
