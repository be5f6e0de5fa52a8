/*
 * Builds the view of one styled child product, a variant of a parent product, in one of two ways.
 * The first copies an already built ProductDto for the child, taking its translatable texts from
 * the entity. The second assembles the view from the Product entity plus quantity, images,
 * availability and pricing that the caller has already worked out. It also changes the parent
 * ProductDto passed in, adding to the parent's StyleTraits any trait or value the child brings.
 * Calling it once for each child therefore builds the parent's full list of variant choices. The
 * same StyleValueDto objects end up both in the child's StyleValues and in the parent's trait
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Localization;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Dtos
{
    public class StyledProductDto
    {
        public StyledProductDto()
        {
        }

        /// <summary>
        /// Most members are copied from the child DTO, and list members such as
        /// ProductUnitOfMeasures and ProductImages point to the DTO's own list objects instead of
        /// copies. Short description and the meta and Open Graph texts are taken from the entity
        /// through property translation. Pricing and StyleValues are not set here.
        /// </summary>
        public StyledProductDto(Product styledChild, ProductDto styledChildDto, IEntityTranslationService entityTranslationService)
        {
            this.ProductId = styledChildDto.Id;
            this.Name = styledChildDto.Name;
            this.ShortDescription = entityTranslationService.TranslateProperty<Product>(styledChild, o => o.ShortDescription);
            this.ERPNumber = styledChildDto.ERPNumber;
            this.CustomerName = styledChildDto.CustomerName;
            this.SmallImagePath = styledChildDto.SmallImagePath;
            this.MediumImagePath = styledChildDto.MediumImagePath;
            this.LargeImagePath = styledChildDto.LargeImagePath;
            this.QtyOnHand = styledChildDto.QtyOnHand;
            this.QuoteRequired = styledChildDto.QuoteRequired;
            this.ProductUnitOfMeasures = styledChildDto.ProductUnitOfMeasures;
            this.ProductImages = styledChildDto.ProductImages;
            this.Availability = styledChildDto.Availability;
            this.UnitOfMeasure = styledChildDto.UnitOfMeasure;
            this.TrackInventory = styledChildDto.TrackInventory;
            this.MinimumOrderQty = styledChildDto.MinimumOrderQty;
            this.ProductDetailUrl = styledChildDto.ProductDetailUrl;
            this.ManufacturerItem = styledChildDto.ManufacturerItem;
            this.UpcCode = styledChildDto.UPCCode;
            this.Sku = styledChildDto.Sku;
            this.CantBuy = styledChildDto.CantBuy;
            this.AllowZeroPricing = styledChildDto.AllowZeroPricing;
            this.MetaDescription = entityTranslationService.TranslateProperty<Product>(styledChild, o => o.MetaDescription);
            this.MetaKeywords = entityTranslationService.TranslateProperty<Product>(styledChild, o => o.MetaKeywords);
            this.PageTitle = entityTranslationService.TranslateProperty<Product>(styledChild, o => o.PageTitle);
            this.OpenGraphTitle = entityTranslationService.TranslateProperty<Product>(styledChild, o => o.OpenGraphTitle);
            this.OpenGraphUrl = entityTranslationService.TranslateProperty<Product>(styledChild, o => o.OpenGraphUrl);
            this.OpenGraphImage = entityTranslationService.TranslateProperty<Product>(styledChild, o => o.OpenGraphImage);
        }

        /// <summary>
        /// The images and availabilities arguments may be null; the parent DTO must have a non-null
        /// ProductDetailUrl and StyleTraits list.
        /// </summary>
        public StyledProductDto(
            ProductDto parentProductDto,
            Product styledChild,
            decimal qtyOnHand,
            PopulateImagesDto populateImagesDto,
            PopulateAvailabilitiesDto populateAvailabilitiesDto,
            Jalnotec.Core.Plugins.Pricing.ProductPriceDto productPriceDto,
            IEntityTranslationService entityTranslationService,
            ITranslationLocalizer translationLocalizer)
        {
            this.ProductId = styledChild.Id;
            this.Name = styledChild.Name;
            this.ShortDescription = entityTranslationService.TranslateProperty<Product>(styledChild, o => o.ShortDescription);
            this.ERPNumber = styledChild.ErpNumber;
            // A quote is required when either the parent or this child requires one.
            this.QuoteRequired = parentProductDto.QuoteRequired || styledChild.IsQuoteRequired;
            this.UnitOfMeasure = styledChild.UnitOfMeasure;
            this.TrackInventory = styledChild.TrackInventory;
            this.QtyOnHand = qtyOnHand;
            this.Pricing = productPriceDto;
            // Adds the child's ERP number as an option query parameter on the parent URL. For
            // example, "/p/shirt" with ERP number "S1" gives "/p/shirt?option=S1", and
            // "/p/shirt?c=2" gives "/p/shirt?c=2&option=S1". A null parent URL throws here.
            this.ProductDetailUrl = parentProductDto.ProductDetailUrl + (parentProductDto.ProductDetailUrl.Contains("?") ? "&" : "?") + "option=" + styledChild.ErpNumber;
            this.ManufacturerItem = styledChild.ManufacturerItem;
            this.UpcCode = styledChild.UpcCode;
            this.Sku = styledChild.Sku;
            this.CantBuy = styledChild.CantBuy;
            this.AllowZeroPricing = styledChild.AllowZeroPricing;
            this.MetaDescription = entityTranslationService.TranslateProperty<Product>(styledChild, o => o.MetaDescription);
            this.MetaKeywords = entityTranslationService.TranslateProperty<Product>(styledChild, o => o.MetaKeywords);
            this.PageTitle = entityTranslationService.TranslateProperty<Product>(styledChild, o => o.PageTitle);
            this.OpenGraphTitle = entityTranslationService.TranslateProperty<Product>(styledChild, o => o.OpenGraphTitle);
            this.OpenGraphUrl = entityTranslationService.TranslateProperty<Product>(styledChild, o => o.OpenGraphUrl);
            this.OpenGraphImage = entityTranslationService.TranslateProperty<Product>(styledChild, o => o.OpenGraphImage);

            // Without image data, the three image paths stay null and ProductImages stays an empty
            // list.
            if (populateImagesDto != null)
            {
                this.SmallImagePath = populateImagesDto.SmallImagePath;
                this.MediumImagePath = populateImagesDto.MediumImagePath;
                this.LargeImagePath = populateImagesDto.LargeImagePath;
                this.ProductImages = populateImagesDto.ProductImages;
            }

            // Without availability data, the child-level Availability stays null.
            if (populateAvailabilitiesDto != null)
                this.Availability = populateAvailabilitiesDto.AvailabilityDto;

            // The base unit goes in first, so it leads the list, and the child's alternate units
            // follow in their stored order.
            this.ProductUnitOfMeasures.Add(new ProductUnitOfMeasureDto(styledChild, translationLocalizer));
            this.ProductUnitOfMeasures.AddRange(styledChild.ProductUnitOfMeasures.Select(o => new ProductUnitOfMeasureDto(o, translationLocalizer)));
            // Only units with a positive quantity per base unit get an availability; others keep a
            // null Availability. The base unit, with a quantity of 1, always qualifies.
            foreach (var unitOfMeasureDto in this.ProductUnitOfMeasures.Where(o => o.QtyPerBaseUnitOfMeasure > 0))
            {
                // Availability is looked up by the unit's ProductUnitOfMeasureId in the per-unit
                // dictionary.
                if (populateAvailabilitiesDto != null && populateAvailabilitiesDto.UnitOfMeasureAvailabilityDtos.TryGetValue(unitOfMeasureDto.ProductUnitOfMeasureId, out var availabilityDto))
                {
                    unitOfMeasureDto.Availability = availabilityDto;
                }
                else
                {
                    // When availability data is absent or has no entry for this unit, a
                    // placeholder with message type None is used so the unit never carries a null
                    // availability.
                    unitOfMeasureDto.Availability = new AvailabilityDto
                    {
                        MessageType = AvailabilityMessageType.None
                    };
                }
            }

            // Each trait value of the child is added to the child and also merged into the
            // parent's traits.
            foreach (var styleTraitValue in styledChild.StyleTraitValues)
            {
                var styleValueDto = new StyleValueDto(styleTraitValue, translationLocalizer, entityTranslationService);
                this.StyleValues.Add(styleValueDto);

                // Traits are matched by name with EqualsIgnoreCase, not by id, so the parent list
                // holds one trait for each name.
                var styleTraitDto = parentProductDto.StyleTraits.FirstOrDefault(o => o.Name.EqualsIgnoreCase(styleTraitValue.StyleTrait.Name));

                // The first child that carries a trait the parent lacks creates that trait on the
                // parent.
                if (styleTraitDto == null)
                {
                    styleTraitDto = new StyleTraitDto(styleTraitValue.StyleTrait, translationLocalizer);
                    parentProductDto.StyleTraits.Add(styleTraitDto);
                }

                // A value is added only if no value with the same Value text is already present.
                // For example, if children A and B are both "Red", the trait keeps only A's
                // StyleValueDto. Values are added in the order they are met, with no sorting here.
                if (styleTraitDto.StyleValues.All(o => !o.Value.EqualsIgnoreCase(styleTraitValue.Value)))
                    styleTraitDto.StyleValues.Add(styleValueDto);
            }
        }
        /// <summary>
        /// Both constructors set this to the child's id, taken from the DTO or from the entity.
        /// </summary>
        public Guid ProductId { get; set; }
        public string Name { get; set; }
        public string ShortDescription { get; set; }
        public string ERPNumber { get; set; }
        public string CustomerName { get; set; }
        public string MediumImagePath { get; set; }

        public string SmallImagePath { get; set; }

        public string LargeImagePath { get; set; }

        public decimal QtyOnHand { get; set; }

        public string UnitOfMeasure { get; set; }

        public bool TrackInventory { get; set; }

        public int MinimumOrderQty { get; set; }

        public string ProductDetailUrl { get; set; }

        [Obsolete]
        public decimal NumberInCart { get; set; }
        /// <summary>
        /// Set only by the entity-based constructor, from the price passed in.
        /// </summary>
        public Jalnotec.Core.Plugins.Pricing.ProductPriceDto Pricing { get; set; }

        public bool QuoteRequired { get; set; }

        public AvailabilityDto Availability { get; set; }
        public string ManufacturerItem { get; set; }
        public string UpcCode { get; set; }
        public string Sku { get; set; }
        public bool CantBuy { get; set; }
        /// <summary>
        /// Filled only by the entity-based constructor, one entry for each of the child's trait
        /// values.
        /// </summary>
        public List<StyleValueDto> StyleValues { get; set; } = new List<StyleValueDto>();
        public bool AllowZeroPricing { get; set; }

        public string HtmlContent { get; set; }
        public string MetaDescription { get; set; }    
        public string MetaKeywords { get; set; }    
        public string PageTitle { get; set; }  
        public string OpenGraphTitle { get; set; }
        public string OpenGraphUrl { get; set; }
        public string OpenGraphImage { get; set; }

        /// <summary>
        /// Starts empty so the entity-based constructor can add to it; the DTO-based constructor
        /// replaces it with the child DTO's list.
        /// </summary>
        public List<ProductUnitOfMeasureDto> ProductUnitOfMeasures { get; set; } = new List<ProductUnitOfMeasureDto>();

        public List<ProductImageDto> ProductImages { get; set; } = new List<ProductImageDto>();

        /// <summary>
        /// This list and the ones below it are not filled by either constructor and start empty.
        /// </summary>
        public List<WarehouseDto> Warehouses { get; set; } = new List<WarehouseDto>();

        public List<SpecificationDto> Specifications { get; set; } = new List<SpecificationDto>();

        public List<DocumentDto> Documents { get; set; } = new List<DocumentDto>();

        public List<AttributeTypeDto> AttributeTypes { get; set; } = new List<AttributeTypeDto>();
        public List<ProductDto> CrossSells { get; set; } = new List<ProductDto>();
        public List<RelatedProductDto> RelatedProducts { get; set; } = new List<RelatedProductDto>();
        public string CustomerProductNumber { get; set; }
    }
}
