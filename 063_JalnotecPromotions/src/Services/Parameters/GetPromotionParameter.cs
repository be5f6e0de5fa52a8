using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Promotions.Services.Parameters
{
    /// <summary>
    /// Names the cart and the promotion entry to fetch for a single-promotion request.
    /// </summary>
    public class GetPromotionParameter : ParameterBase
    {
        /// <summary>
        /// The id is compared with CustomerOrderPromotion.Id by CreatePromotionDto.
        /// </summary>
        public GetPromotionParameter(Guid promotionId)
        {
            this.PromotionId = promotionId;
        }

        public Guid? CartId { get; set; }

        public Guid PromotionId { get; set; }
    }
}
