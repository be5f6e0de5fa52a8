namespace Jalnotec.Order.Services.Pipelines.Parameters
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Order.Dtos;

    /// <summary>
    /// One order of the feed, with the lines and customer emails already loaded for its batch.
    /// </summary>
    public class CreateHistoricalOrderParameter : PipeParameterBase
    {
        public Guid OrderId { get; set; }

        public List<OrderLineDto> OrderLines { get; set; }

        public IQueryable<CustomerEmailDto> CustomerEmails { get; set; }
    }
}
