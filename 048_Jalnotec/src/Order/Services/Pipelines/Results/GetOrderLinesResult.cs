/*
 * Output of the order-lines pipeline; OrderLines stays null until a pipe such as LoadOrderLines
 * assigns it.
 */
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Order.Dtos;

namespace Jalnotec.Order.Services.Pipelines.Results
{
    public class GetOrderLinesResult : PipeResultBase
    {
        public List<OrderLineDto> OrderLines { get; set; }
    }
}
