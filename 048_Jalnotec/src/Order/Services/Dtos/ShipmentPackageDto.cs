using System;
using System.Collections.Generic;

namespace Jalnotec.Order.Services.Dtos
{
    /// <summary>
    /// One package of a shipment, with its tracking and, when asked for, its lines.
    /// </summary>
    public class ShipmentPackageDto
    {
        public Guid Id { get; set; }

        public string PackageNumber { get; set; }

        public string Carrier { get; set; }

        public string ShipVia { get; set; }

        public string TrackingNumber { get; set; }

        public decimal Freight { get; set; }

        public string TrackingUrl { get; set; }

        public DateTime ShipmentDate { get; set; }

        public ICollection<ShipmentPackageLineDto> ShipmentPackageLines { get; set; } = new List<ShipmentPackageLineDto>();
    }
}
