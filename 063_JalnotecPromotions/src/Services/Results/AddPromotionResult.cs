/*
 * Collects what the add-promotion chain produces: the DTO that is returned, the cart, the
 * promotion found by its code, the new order-promotion row, and product choices when the promotion
 * offers them.
 */
using System.Collections.Generic;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Promotions.Services.Dtos;

namespace Jalnotec.Promotions.Services.Results
{
    public class AddPromotionResult : ResultBase
    {
        public PromotionDto Promotion { get; set; }

        public bool IsAddProductFromCategory { get; set; }

        /// <summary>
        /// Products the shopper can pick from, used when IsAddProductFromCategory is set.
        /// </summary>
        public ICollection<Product> AvailableProductInfos { get; set; }

        public CustomerOrder Cart { get; set; }

        public Jalnotec.Data.Entities.Promotion PromotionCodePromotion { get; set; }

        public CustomerOrderPromotion CustomerOrderPromotion { get; set; }
    }
}
