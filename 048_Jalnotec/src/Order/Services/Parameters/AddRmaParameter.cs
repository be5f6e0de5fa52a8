/*
 * Holds what the service needs to add a return request: the order number, free-text notes and the
 * lines to return. The values are stored exactly as passed, with no checks.
 */
namespace Jalnotec.Order.Services.Parameters
{
    using System.Collections.Generic;
    using Jalnotec.Core.Services;
    using Jalnotec.Order.Services.Dtos;

    /// <summary>
    /// A return request for the lines of one order.
    /// </summary>
    public class AddRmaParameter : ParameterBase
    {
        /// <summary>
        /// A null or empty rmaLines is kept as given; nothing here requires at least one line.
        /// </summary>
        public AddRmaParameter(string orderNumber, string notes, ICollection<RmaLineDto> rmaLines)
        {
            this.OrderNumber = orderNumber;
            this.Notes = notes;
            this.RmaLines = rmaLines;
        }

        public string OrderNumber { get; set; }

        public string Notes { get; set; }

        public ICollection<RmaLineDto> RmaLines { get; set; }
    }
}
