/*
 * Carries one cart line: order line id, optional product, quantity and requisition, unit of
 * measure, cost code, notes and chosen section option ids.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Jalnotec.Cart.Services.Dtos
{
    public class CartLineDto
    {
        public CartLineDto()
        {
            // Set here so that a new line starts with an empty id list, not null.
            SectionOptionIds = new Collection<Guid>();
        }

        public Guid OrderLineId { get; set; }

        public Guid? ProductId { get; set; }

        public decimal? QtyOrdered { get; set; }

        public string UnitOfMeasure { get; set; }

        public string CostCode { get; set; }

        public string Notes { get; set; }

        public Guid? RequisitionId { get; set; }

        public ICollection<Guid> SectionOptionIds { get; set; }

        public Guid? VmiBinId { get; set; }
    }
}
