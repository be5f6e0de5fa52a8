/*
 * Sets the DTO's on-hand quantity and real-time-inventory flag by asking the inventory pipeline
 * for stock. The internal static GetQtyOnHand builds the inventory request from a set of products
 * and their availability parameters. When warehouse pickup is enabled and the site is in pickup
 * mode, it limits the request to the pickup warehouse and turns off alternate inventory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Inventory;
using Jalnotec.Core.Plugins.Pipelines.Inventory.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Inventory.Results;
using Jalnotec.Core.Services;
using Jalnotec.Core.SystemSetting.Groups.Shipping;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDto
{
	public sealed class PopulateQtyOnHand : IPipe<CreateProductDtoParameter, CreateProductDtoResult>
	{
		private readonly IInventoryPipeline inventoryPipeline;
		private readonly ShippingGeneralSettings shippingGeneralSettings;

		public PopulateQtyOnHand(IInventoryPipeline inventoryPipeline, ShippingGeneralSettings shippingGeneralSettings)
		{
			this.inventoryPipeline = inventoryPipeline;
			this.shippingGeneralSettings = shippingGeneralSettings;
		}

		public int Order => 400;

        public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
		{
            var products = new List<Product> { parameter.Product };
			// With no availability parameter, null is passed instead of an empty array.
			// GetQtyOnHand handles both the same way.
			var getQtyOnHandResult = GetQtyOnHand(this.inventoryPipeline, this.shippingGeneralSettings, SiteContext.Current, products, parameter.GetProductAvailabilityParameter == null ? null : new[] { parameter.GetProductAvailabilityParameter }, parameter.IncludeAlternateInventory);
			if (getQtyOnHandResult.ResultCode != ResultCode.Success)
				return PipelineHelper.CreateErrorPipelineResult(result, getQtyOnHandResult.SubCode, getQtyOnHandResult.Message);

			// A null inventory entry for this product becomes a quantity of 0.
			result.ProductDto.QtyOnHand = getQtyOnHandResult.Inventories[parameter.Product.Id]?.QtyOnHand ?? 0.0M;
			result.ProductDto.RequiresRealTimeInventory = getQtyOnHandResult.RequiresRealTimeInventory;

			return result;
		}

		/// <summary>
		/// The false passed to GetQtyOnHandParameter is set by this code and not by any caller.
		/// </summary>
		internal static GetQtyOnHandResult GetQtyOnHand(IInventoryPipeline inventoryPipeline, ShippingGeneralSettings shippingGeneralSettings, ISiteContext siteContext, ICollection<Product> products, ICollection<GetProductAvailabilityParameter> getProductAvailabilityParameters, bool includeAlternateInventory)
		{
			var getQtyOnHandParameter = new GetQtyOnHandParameter(false)
			{
				GetInventoryParameter = new GetInventoryParameter
				{
					ProductIds = products.Select(o => o.Id).ToList(),
					Products = products.ToList(),
					OrderLines = getProductAvailabilityParameters?.Where(o => o.OrderLine != null).Select(o => o.OrderLine).ToArray() ?? Array.Empty<OrderLine>(),
                    Configurations = getProductAvailabilityParameters?.Where(o => o.Configuration?.Any() ?? false).ToDictionary(o => o.ProductId, o => o.Configuration) ?? new Dictionary<Guid, List<Guid>>(),
					IncludeAlternateInventory = includeAlternateInventory
				}
			};

			// Pickup mode overrides the caller's includeAlternateInventory and sets WarehouseId to
			// the pickup warehouse's Id, or to null when none is set. Outside pickup the request
			// is left as built.
			if (shippingGeneralSettings.EnableWarehousePickup)
			{
				if (siteContext.FulfillmentMethod == FulfillmentMethod.PickUp.ToString())
				{
					getQtyOnHandParameter.GetInventoryParameter.IncludeAlternateInventory = false;
					getQtyOnHandParameter.GetInventoryParameter.WarehouseId = siteContext.PickUpWarehouseDto?.Id;
				}
			}

			return inventoryPipeline.GetQtyOnHand(getQtyOnHandParameter);
		}
	}
}
