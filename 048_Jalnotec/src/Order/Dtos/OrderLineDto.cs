/*
 * One order line: a product ERP number, a quantity and a price, tied to an order by its Guid.
 */
using System;

namespace Jalnotec.Order.Dtos
{
    public class OrderLineDto
    {
        public Guid OrderId { get; set; }
        
        public string ProductErpNumber { get; set; }

        public int Quantity { get; set; }
        
        public decimal Price { get; set; }
    }
}
