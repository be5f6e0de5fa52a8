/*
 * Wraps the updated order as a GetOrderResult, which is null until the handler sets it.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.Order.Services.Results
{
    public class UpdateOrderResult : ResultBase
    {
        public GetOrderResult OrderResult { get; set; }
    }
}
