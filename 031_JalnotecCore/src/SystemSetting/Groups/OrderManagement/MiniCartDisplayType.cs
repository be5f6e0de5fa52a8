/*
 * The mini-cart shows line count or total quantity; a Description attribute labels TotalItemQty.
 */
using System.ComponentModel;
using Jalnotec.Core.SystemSetting;

namespace Jalnotec.Core.SystemSetting.Groups.OrderManagement
{
    public enum MiniCartDisplayType
    {
        LineItemCount,

        [Description("Total Item Quantity")]
        TotalItemQty
    }
}
