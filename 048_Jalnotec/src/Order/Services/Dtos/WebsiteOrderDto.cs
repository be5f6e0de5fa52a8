/*
 * Pairs a website name with an order's Guid.
 */
using System;
using System.Web;

namespace Jalnotec.Order.Services.Dtos
{
    public class WebsiteOrderDto
    {
        public string WebsiteName { get; set; }

        public Guid OrderId { get; set; }
    }
}
