/*
 * Promotion rounding level: order, order line or unit price, implicitly numbered 0 to 2.
 */
using System.ComponentModel;

namespace Jalnotec.Core.SystemSetting.Groups.OrderManagement
{
    public enum PromotionRoundingLevel
    {
        Order,
        [Description("Order Line")]
        Orderline,
        UnitPrice
    }
}
