/*
 * Output of the historical-order pipeline; HistoricalOrder has an internal setter, so only code in
 * this assembly can assign it.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Order.Services.Pipelines.Results
{
    public class CreateHistoricalOrderResult : PipeResultBase
    {
        public string CustomerEmail { get; set; }

        public OrderHistory Order { get; set; }

        public Jalnotec.Order.Dtos.HistoricalOnlineOrders.Order HistoricalOrder { get; internal set; }
    }
}
