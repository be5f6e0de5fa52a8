/*
 * Describes one promotion on an order: an amount with display text, a name, a result type that
 * starts empty and an optional order history line id.
 */
using System;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Order.WebApi.V1.ApiModels
{
    public class OrderPromotionModel : BaseModel
    {
        public string Id { get; set; }

        public decimal? Amount { get; set; }

        public string AmountDisplay { get; set; }

        public virtual string Name { get; set; }

        public string PromotionResultType { get; set; } = string.Empty;

        public virtual Guid? OrderHistoryLineId { get; set; }
    }
}
