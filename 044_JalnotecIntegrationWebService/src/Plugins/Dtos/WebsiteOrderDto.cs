/*
 * Obsolete pairing of a website name with an order GUID.
 */
using System;

namespace Jalnotec.Integration.WebService.PlugIns.Dtos
{
    [Obsolete]
    public class WebsiteOrderDto
    {
        public string WebsiteName { get; set; }

        public Guid OrderId { get; set; }
    }
}
