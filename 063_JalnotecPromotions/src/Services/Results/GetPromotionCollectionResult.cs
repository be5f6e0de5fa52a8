/*
 * Carries the cart loaded by GetCart and the promotion DTOs built from it.
 */
using System.Collections.Generic;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Promotions.Services.Dtos;

namespace Jalnotec.Promotions.Services.Results
{
    public class GetPromotionCollectionResult : ResultBase
    {
        public ICollection<PromotionDto> Promotions { get; set; }

        /// <summary>
        /// Set by GetCart at 500 and read by the handlers after it.
        /// </summary>
        public CustomerOrder Cart { get; set; }
    }
}
