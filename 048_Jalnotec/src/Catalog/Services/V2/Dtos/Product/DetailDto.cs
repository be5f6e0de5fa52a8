/*
 * Assembles a product's detail view. Most values are copied from the Product entity, CanBackOrder
 * comes from the already-built ProductDto, and two nested parts are built: kit sections and, for
 * subscription products, a subscription block. Every section receives the whole option pool plus
 * the optional product data, and ConfigSectionDto filters the pool and translates labels. The
 * four-argument constructor passes no product data, so section and option labels stay
 * untranslated.
 */
namespace Jalnotec.Catalog.Services.V2.Dtos.Product
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Results;

    public class DetailDto 
    {
        /// <summary>
        /// Leaves every property at its default, including null collections, for use by derived
        /// types.
        /// </summary>
        protected DetailDto()
        {
        }

        /// <summary>
        /// Forwards with null product data, giving untranslated kit section labels.
        /// </summary>
        public DetailDto(ProductDto productDto, Product product, IEnumerable<ProductKitSection> productKitSections, IEnumerable<ProductKitSectionOption> productKitSectionOptions)
            : this(productDto, product, productKitSections, productKitSectionOptions, null)
        {
        }

        public DetailDto(ProductDto productDto, Product product, IEnumerable<ProductKitSection> productKitSections, IEnumerable<ProductKitSectionOption> productKitSectionOptions, GetProductDataResult getProductDataResult)
        {
            // Name and the other text fields are copied raw even when product data is supplied;
            // only kit section labels are translated here.
            Name = product.Name;
            ErpDescription = product.ErpDescription;
            ModelNumber = product.ModelNumber;

            Sku = product.Sku;
            UpcCode = product.UpcCode;
            Unspsc = product.Unspsc;
            ProductCode = product.ProductCode;
            PriceCode = product.PriceCode;
            SortOrder = product.SortOrder;
            MultipleSaleQty = product.MultipleSaleQty;

            // This is the one value taken from productDto instead of the entity, so productDto
            // must be non-null.
            CanBackOrder = productDto.CanBackOrder;
            RoundingRule = product.RoundingRule;
            ReplacementProductId = product.ReplacementProductId;
            
            IsHazardousGood = product.IsHazardousGood;
            HasMsds = product.HasMsds;
            IsSpecialOrder = product.IsSpecialOrder;

            IsGiftCard = product.IsGiftCard;
            AllowAnyGiftCardAmount = product.AllowAnyGiftCardAmount;

            TaxCode1 = product.TaxCode1;
            TaxCode2 = product.TaxCode2;
            TaxCategory = product.TaxCategory;
            VatCodeId = product.VatCodeId;

            ShippingClassification = product.ShippingClassification;
            ShippingLength = product.ShippingLength;
            ShippingWidth = product.ShippingWidth;
            ShippingHeight = product.ShippingHeight;
            ShippingWeight = product.ShippingWeight;

            // A null section list becomes an empty array, so ProductKitSections is never null
            // after the public constructors. Sections are ordered by SortOrder, then SectionName.
            // The option pool is only read when there is at least one section, and then it must be
            // non-null; with no sections a null pool is never touched.
            ProductKitSections = productKitSections?
                .OrderBy(o => o.SortOrder)
                .ThenBy(o => o.SectionName)
                .Select(o => new ConfigSectionDto(o, productKitSectionOptions, getProductDataResult))
                .ToArray() ?? Array.Empty<ConfigSectionDto>();

            IsSubscription = product.IsSubscription;

            // Subscription is filled only for subscription products and otherwise stays null, so
            // readers should check IsSubscription or test for null.
            if (IsSubscription)
            {
                // Copies the month flags, cycle settings, ship-via and fixed price one-to-one,
                // with no checks between them.
                Subscription = new ProductSubscriptionDto
                {
                    SubscriptionAddToInitialOrder = product.SubscriptionAddToInitialOrder,
                    SubscriptionAllMonths = product.SubscriptionAllMonths,
                    SubscriptionJanuary = product.SubscriptionJanuary,
                    SubscriptionFebruary = product.SubscriptionFebruary,
                    SubscriptionMarch = product.SubscriptionMarch,
                    SubscriptionApril = product.SubscriptionApril,
                    SubscriptionMay = product.SubscriptionMay,
                    SubscriptionJune = product.SubscriptionJune,
                    SubscriptionJuly = product.SubscriptionJuly,
                    SubscriptionAugust = product.SubscriptionAugust,
                    SubscriptionSeptember = product.SubscriptionSeptember,
                    SubscriptionOctober = product.SubscriptionOctober,
                    SubscriptionNovember = product.SubscriptionNovember,
                    SubscriptionDecember = product.SubscriptionDecember,
                    SubscriptionCyclePeriod = product.SubscriptionCyclePeriod,
                    SubscriptionPeriodsPerCycle = product.SubscriptionPeriodsPerCycle,
                    SubscriptionTotalCycles = product.SubscriptionTotalCycles,
                    SubscriptionShipViaId = product.SubscriptionShipViaId,
                    SubscriptionFixedPrice = product.SubscriptionFixedPrice
                };
            }
        }

        public string Name { get; set; }

        public string ErpDescription { get; set; }

        public string ModelNumber { get; set; }

        public string Sku { get; set; }

        public string UpcCode { get; set; }

        public string Unspsc { get; set; }

        public string ProductCode { get; set; }

        public string PriceCode { get; set; }

        public int SortOrder { get; set; }

        public int MultipleSaleQty { get; set; }
        
        /// <summary>
        /// Taken from the ProductDto rather than from the Product entity.
        /// </summary>
        public bool CanBackOrder { get; set; }

        public string RoundingRule { get; set; }

        public Guid? ReplacementProductId { get; set; }

        public bool IsHazardousGood { get; set; }

        public bool HasMsds { get; set; }

        public bool IsSpecialOrder { get; set; }

        public bool IsGiftCard { get; set; }

        public bool IsSubscription { get; set; }

        /// <summary>
        /// Null unless IsSubscription was true when the constructor ran.
        /// </summary>
        public ProductSubscriptionDto Subscription { get; set; }

        public bool AllowAnyGiftCardAmount { get; set; }

        public string TaxCode1 { get; set; }

        public string TaxCode2 { get; set; }

        public string TaxCategory { get; set; }

        public Guid? VatCodeId { get; set; }

        public string ShippingClassification { get; set; }

        public decimal ShippingLength { get; set; }

        public decimal ShippingWidth { get; set; }

        public decimal ShippingHeight { get; set; }

        public decimal ShippingWeight { get; set; }

        /// <summary>
        /// Ordered by SortOrder then SectionName; each entry holds only its own options.
        /// </summary>
        public ICollection<ConfigSectionDto> ProductKitSections { get; set; }
    }
}
