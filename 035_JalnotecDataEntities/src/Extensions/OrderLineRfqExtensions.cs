/*
 * Writes the ten numbered quantity-break slots of an OrderLineRfq: BreakQty01 to BreakQty10 and
 * the matching Amount01 to Amount10, reached through reflection on two-digit padded names.
 * SetBreakPrices does not reset slots beyond its list, so Clear should run first, or older breaks
 * remain.
 */
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.Data.Entities.Extensions
{
    public static class OrderLineRfqExtensions
    {
        public static void Clear(this OrderLineRfq orderLineRfq)
        {
            for (var i = 1; i < 11; i++)
            {
                var paddedIndex = i.ToString().PadLeft(2, '0');
                orderLineRfq.GetType().GetProperty("BreakQty" + paddedIndex).SetValue(orderLineRfq, decimal.Zero);
                orderLineRfq.GetType().GetProperty("Amount" + paddedIndex).SetValue(orderLineRfq, decimal.Zero);
            }
        }

        public static void SetBreakPrices(this OrderLineRfq orderLineRfq, List<KeyValuePair<decimal, decimal>> breakPrices)
        {
            // Entry i goes to slot i+1, with Key as the quantity and Value as the amount. For
            // example, three pairs fill slots 01 to 03.
            for (var i = 0; i < breakPrices.Count(); i++)
            {
                var paddedIndex = (i + 1).ToString().PadLeft(2, '0');
                orderLineRfq.GetType().GetProperty("BreakQty" + paddedIndex).SetValue(orderLineRfq, breakPrices[i].Key);
                orderLineRfq.GetType().GetProperty("Amount" + paddedIndex).SetValue(orderLineRfq, breakPrices[i].Value);
            }
        }
    }
}
