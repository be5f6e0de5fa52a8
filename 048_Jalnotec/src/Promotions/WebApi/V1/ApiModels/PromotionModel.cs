/*
 * API shape for one promotion. The AutoMapper profile fills it from PromotionDto, and it is also
 * bound as the POST body, where the add mapper reads only PromotionCode.
 */
using System;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Promotions.WebApi.V1.ApiModels
{
    public class PromotionModel : BaseModel
    {
        public string Id { get; set; }

        public string PromotionCode { get; set; }

        public string Name { get; set; }

        public decimal Amount { get; set; }

        public string AmountDisplay { get; set; }

        /// <summary>
        /// Starts as an empty string, so this property is not null unless something assigns null to
        /// it.
        /// </summary>
        public string PromotionResultType { get; set; } = string.Empty;

        /// <summary>
        /// Set explicitly only by PostPromotionMapper: false when the promotion already exists,
        /// true after a successful add.
        /// </summary>
        public bool PromotionApplied { get; set; }

        public string Message { get; set; }

        public virtual Guid? OrderLineId { get; set; }
    }
}
