/*
 * Obsolete order line that links an order GUID to a product ERP number, quantity and price.
 */
using System;

namespace Jalnotec.Integration.WebService.PlugIns.Dtos
{
    [Obsolete]
    public class OrderLineDto
    {
        public Guid OrderId { get; set; }

        public String ProductErpNumber { get; set; }

        public Int32 Quantity { get; set; }

        public Decimal Price { get; set; }
    }
}
