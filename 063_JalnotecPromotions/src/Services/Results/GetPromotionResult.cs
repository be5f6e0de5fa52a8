/*
 * Carries the cart and the single DTO that CreatePromotionDto builds from it.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Promotions.Services.Dtos;

namespace Jalnotec.Promotions.Services.Results
{
    public class GetPromotionResult : ResultBase
    {
        public PromotionDto Promotion { get; set; }

        public CustomerOrder Cart { get; set; }
    }
}
