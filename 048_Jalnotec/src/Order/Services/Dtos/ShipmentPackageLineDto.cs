/*
 * One shipped product line: name, description, code, ordered and shipped quantities, and price.
 */
using System;

namespace Jalnotec.Order.Services.Dtos
{
    public class ShipmentPackageLineDto
    {
        public virtual Guid Id { get; set; }

        public virtual string ProductName { get; set; }

        public virtual string ProductDescription { get; set; }

        public virtual string ProductCode { get; set; }

        public virtual decimal QtyOrdered { get; set; }

        public virtual decimal QtyShipped { get; set; }

        public virtual decimal Price { get; set; }
        
        /// <summary>
        /// Nullable, so a package line need not link to an order line.
        /// </summary>
        public virtual Guid? OrderLineId { get; set; }
    }
}
