/*
 * Asks for the availability of one product, optionally tied to an order line and to a
 * configuration given as a list of Guids.
 */
namespace Jalnotec.Catalog.Services.Parameters
{
    using System;
    using System.Collections.Generic;

    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class GetProductAvailabilityParameter : ParameterBase
    {
        /// <summary>
        /// Starts true, so alternate inventory is included unless a caller turns it off.
        /// </summary>
        public bool IncludeAlternateInventory { get; set; } = true;

        /// <summary>
        /// The parameterless form leaves ProductId as Guid.Empty and OrderLine and Configuration
        /// null.
        /// </summary>
        public GetProductAvailabilityParameter()
        {
        }

        public GetProductAvailabilityParameter(Guid productId)
        {
            this.ProductId = productId;
        }

        public Guid ProductId { get; set; }

        public OrderLine OrderLine { get; set; }

        public List<Guid> Configuration { get; set; }
    }
}
