/*
 * Paged shipment results: ShipmentQuery is a deferred query, while ShipmentDtos and Shipments
 * start as empty lists that a handler fills.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Order.Services.Dtos;

namespace Jalnotec.Order.Services.Results
{
    public class GetShipmentCollectionResult : PagingResultBase
    {
        public IQueryable<Shipment> ShipmentQuery { get; set; }

        public ICollection<ShipmentDto> ShipmentDtos { get; set; } = new List<ShipmentDto>();

        public ICollection<Shipment> Shipments { get; set; } = new List<Shipment>();
    }
}
