/*
 * Holds a bin number with a product id, minimum and maximum quantities, the last counted quantity
 * and a unit of measure.
 */
using System;

namespace Jalnotec.Catalog.Services.Dtos
{
    public class VmiBinDto
    {
        public virtual string BinNumber { get; set; }
        public virtual Guid ProductId { get; set; }
        public virtual decimal MinimumQty { get; set; }
        public virtual decimal MaximumQty { get; set; }
        public decimal LastCountQty { get; set; }
        public string UnitOfMeasure { get; set; }
    }
}
