/*
 * Carries the promotion code to add and the target cart id into the add-promotion handler chain.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Promotions.Services.Parameters
{
    public class AddPromotionParameter : ParameterBase
    {
        public AddPromotionParameter(string promotionCode)
        {
            this.PromotionCode = promotionCode;
        }

        /// <summary>
        /// CartId is nullable, so a request can leave the cart unset.
        /// </summary>
        public Guid? CartId { get; set; }

        public string PromotionCode { get; set; }
    }
}
