/*
 * A flat row of product fields for a feed, covering identity, style parent, text, brand, quantity,
 * list and sale prices, activation window and flags.
 */
using System;

namespace Jalnotec.Catalog.Services.Dtos
{
    public class ProductFeedDto
    {
        /// <summary>
        /// Id and StyleParentId are virtual, so derived classes can override them, while the other
        /// properties cannot be overridden.
        /// </summary>
        public virtual Guid Id { get; set; }
        public virtual Guid? StyleParentId { get; set; }
        public string ShortDescription { get; set; }
        public string ErpNumber { get; set; }
        public string BrandName { get; set; }
        public decimal? ErpQtyAvailable { get; set; }
        public decimal BasicListPrice { get; set; }
        public decimal BasicSalePrice { get; set; }
        public string UrlSegment { get; set; }
        public DateTimeOffset? ActivateOn { get; set; }
        public DateTimeOffset? DeactivateOn { get; set; }
        public bool IsQuoteRequired { get; set; }
        public bool IsDiscontinued { get; set; }
        public bool ExcludeFromRecommendations { get; set; }
        public string MetaKeywords { get; set; }
    }
}
