/*
 * Describes one promotion as the API returns it; AutoMapper fills it from PromotionDto.
 */
using System;
using Jalnotec.Core.WebApi;
using Jalnotec.Promotions.Services.Dtos;

namespace Jalnotec.Promotions.WebApi.V1.ApiModels
{
    public class PromotionModel : BaseModel
    {
        public string Id { get; set; }

        public string PromotionCode { get; set; }

        public string Name { get; set; }

        public decimal Amount { get; set; }

        public string AmountDisplay { get; set; }

        public bool PromotionApplied { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// Nullable, so a promotion that is not tied to one order line leaves it empty.
        /// </summary>
        public virtual Guid? OrderLineId { get; set; }

        /// <summary>
        /// Starts as an empty string rather than null when no type is mapped.
        /// </summary>
        public string PromotionResultType { get; set; } = string.Empty;
    }
}
