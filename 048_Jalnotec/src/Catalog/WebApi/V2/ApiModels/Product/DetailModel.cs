/*
 * Copies a product detail DTO into an API model, including identifiers, ordering rules, tax data
 * and shipping data. Subscription data is converted only when present. When kit sections exist,
 * they are bundled into a ConfigurationModel whose defaults flag and kit flag are computed from
 * the sections and the configurationType argument. Otherwise Configuration stays null and is left
 * out of the JSON.
 */
namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    using System;
    using System.Linq;
    using Jalnotec.Catalog.Services.V2.Dtos.Product;
    using Newtonsoft.Json;

    public class DetailModel
    {
        public DetailModel()
        {
        }

        /// <summary>
        /// configurationType is read only when the DTO has kit sections, so other products can pass
        /// any value.
        /// </summary>
        public DetailModel(DetailDto productDetailDto, string configurationType)
        {
            this.Name = productDetailDto.Name;
            this.ModelNumber = productDetailDto.ModelNumber;
            this.Sku = productDetailDto.Sku;
            this.UpcCode = productDetailDto.UpcCode;
            this.Unspsc = productDetailDto.Unspsc;
            this.ProductCode = productDetailDto.ProductCode;
            this.PriceCode = productDetailDto.PriceCode;
            this.SortOrder = productDetailDto.SortOrder;
            this.MultipleSaleQty = productDetailDto.MultipleSaleQty;
            this.CanBackOrder = productDetailDto.CanBackOrder;
            this.RoundingRule = productDetailDto.RoundingRule;
            // Stays null when the DTO names no replacement product.
            this.ReplacementProductId = productDetailDto.ReplacementProductId;
            this.IsHazardousGood = productDetailDto.IsHazardousGood;
            this.HasMsds = productDetailDto.HasMsds;
            this.IsSpecialOrder = productDetailDto.IsSpecialOrder;
            this.IsGiftCard = productDetailDto.IsGiftCard;
            this.IsSubscription = productDetailDto.IsSubscription;
            // A missing subscription stays null instead of producing an empty model.
            this.Subscription = productDetailDto.Subscription == null ? null : new ProductSubscriptionModel(productDetailDto.Subscription);
            this.AllowAnyGiftCardAmount = productDetailDto.AllowAnyGiftCardAmount;
            this.TaxCode1 = productDetailDto.TaxCode1;
            this.TaxCode2 = productDetailDto.TaxCode2;
            this.TaxCategory = productDetailDto.TaxCategory;
            this.VatCodeId = productDetailDto.VatCodeId;
            this.ShippingClassification = productDetailDto.ShippingClassification;
            this.ShippingLength = productDetailDto.ShippingLength;
            this.ShippingWidth = productDetailDto.ShippingWidth;
            this.ShippingHeight = productDetailDto.ShippingHeight;
            this.ShippingWeight = productDetailDto.ShippingWeight;
            // Both a null and an empty section list skip this block, leaving Configuration null.
            if (productDetailDto.ProductKitSections != null && productDetailDto.ProductKitSections.Any())
            {
                // HasDefaults is true only when every section has at least one selected option.
                // For example, section A with one option selected and section B with none give
                // false; selecting any option in B makes it true. IsKit compares configurationType
                // with "Fixed" through EqualsIgnoreCase.
                this.Configuration = new ConfigurationModel
                {
                    ConfigSections = productDetailDto.ProductKitSections.Select(o => new ConfigSectionModel(o)).ToArray(),
                    HasDefaults = productDetailDto.ProductKitSections.All(o => o.ProductKitSectionOptions.Any(p => p.Selected)),
                    IsKit = configurationType.EqualsIgnoreCase("Fixed"),
                };
            }
        }

        public string Name { get; set; }

        public string ModelNumber { get; set; }

        public string Sku { get; set; }

        public string UpcCode { get; set; }

        public string Unspsc { get; set; }

        public string ProductCode { get; set; }

        public string PriceCode { get; set; }

        public int SortOrder { get; set; }

        public int MultipleSaleQty { get; set; }

        public bool CanBackOrder { get; set; }

        public string RoundingRule { get; set; }

        public Guid? ReplacementProductId { get; set; }

        public bool IsHazardousGood { get; set; }

        public bool HasMsds { get; set; }

        public bool IsSpecialOrder { get; set; }

        public bool IsGiftCard { get; set; }

        public bool IsSubscription { get; set; }

        public ProductSubscriptionModel Subscription { get; set; }

        public bool AllowAnyGiftCardAmount { get; set; }

        public string TaxCode1 { get; set; }

        public string TaxCode2 { get; set; }

        public string TaxCategory { get; set; }

        public Guid? VatCodeId { get; set; }

        public string ShippingClassification { get; set; }

        /// <summary>
        /// The four shipping dimensions are copied as decimals with no unit conversion.
        /// </summary>
        public decimal ShippingLength { get; set; }

        public decimal ShippingWidth { get; set; }

        public decimal ShippingHeight { get; set; }

        public decimal ShippingWeight { get; set; }

        /// <summary>
        /// Newtonsoft omits Configuration from the output while it is null, so products without kit
        /// sections have no Configuration key.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ConfigurationModel Configuration { get; set; }
    }
}
