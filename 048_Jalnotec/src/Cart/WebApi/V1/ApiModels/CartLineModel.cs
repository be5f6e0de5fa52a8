/*
 * API shape of one cart line, combining product details, units of measure, quantities, pricing,
 * inventory state and purchase flags for the client. The using aliases pin BreakPriceDto and
 * ProductPriceDto to the Core pricing plugin types, so the properties below refer to those types.
 * The constructor fills the collections and Pricing so serializers and callers meet empty values
 * instead of null, while Availability, ProductSubscription and Brand stay null until mapped.
 */
namespace Jalnotec.Cart.WebApi.V1.ApiModels
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.ComponentModel.DataAnnotations;
	using Jalnotec.Cart.Services.Dtos;
	using Jalnotec.Catalog.Services.Dtos;
	using Jalnotec.Core.Plugins.Pricing;
	using Jalnotec.Core.WebApi;
	using BreakPriceDto = Jalnotec.Core.Plugins.Pricing.BreakPriceDto;
	using ProductPriceDto = Jalnotec.Core.Plugins.Pricing.ProductPriceDto;

	public class CartLineModel : BaseModel
	{
		/// <summary>
		/// BreakPrices, SectionOptions and Pricing start as empty objects; other reference
		/// properties start null.
		/// </summary>
		public CartLineModel()
		{
			this.BreakPrices = new Collection<BreakPriceDto>();
			this.SectionOptions = new Collection<SectionOptionDto>();
			this.Pricing = new ProductPriceDto();
		}

		public string ProductUri { get; set; }

		public string Id { get; set; }

		public int? Line { get; set; }

		/// <summary>
		/// Required on a nullable Guid lets model validation reject a body that omits ProductId,
		/// because a plain Guid always holds a value and would always pass.
		/// </summary>
		[Required]
		public Guid? ProductId { get; set; }

		public Guid? RequisitionId { get; set; }

		public string SmallImagePath { get; set; }

		public string AltText { get; set; }

		public string ProductName { get; set; }

		public string ManufacturerItem { get; set; }

		public string CustomerName { get; set; }

		public string ShortDescription { get; set; }

		public string ErpNumber { get; set; }

		public string UnitOfMeasure { get; set; }

		public string UnitOfMeasureDisplay { get; set; }

		public string UnitOfMeasureDescription { get; set; }

		public string BaseUnitOfMeasure { get; set; }

		public string BaseUnitOfMeasureDisplay { get; set; }

		public decimal QtyPerBaseUnitOfMeasure { get; set; }

		public string CostCode { get; set; }

		public string Notes { get; set; }

		/// <summary>Gets or sets the qtyOrdered.</summary>
		[Required]
		public decimal? QtyOrdered { get; set; }

		/// <summary>
		/// Unlike QtyOrdered, this is non-nullable and not required, so it defaults to 0 when
		/// absent.
		/// </summary>
		public decimal QtyLeft { get; set; }

		/// <summary>Gets or sets the Pricing.</summary>
		public ProductPriceDto Pricing { get; set; }

		public bool IsPromotionItem { get; set; }

		public bool IsDiscounted { get; set; }

		public bool IsConfigured { get; set; }

		public bool IsFixedConfiguration { get; set; }

		public bool QuoteRequired { get; set; }

		public ICollection<BreakPriceDto> BreakPrices { get; set; }

		public ICollection<SectionOptionDto> SectionOptions { get; set; }

		public AvailabilityDto Availability { get; set; }

		public decimal QtyOnHand { get; set; }

		public bool CanAddToCart { get; set; }

		public bool IsQtyAdjusted { get; set; }

		public bool HasInsufficientInventory { get; set; }

		public bool CanBackOrder { get; set; }

		public bool TrackInventory { get; set; }

		/// <summary>
		/// Virtual, so a derived model can override how the label is supplied.
		/// </summary>
		public virtual string SalePriceLabel { get; set; }

		public bool CantBuy { get; set; }

		public bool IsSubscription { get; set; }

		public ProductSubscriptionDto ProductSubscription { get; set; }

		public bool IsRestricted { get; set; }

		public bool CanAddToWishlist { get; set; }

		public bool IsActive { get; set; }

		public BrandDto Brand { get; set; }

		public Guid? VmiBinId { get; set; }

		public bool IsDiscontinued { get; set; }

		public bool AllowZeroPricing { get; set; }
	}
}
