/*
 * Describes one shipment: its numbers, its web and ERP order numbers, its dates and its packages.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Order.Services.Dtos
{
    public class ShipmentDto
    {
        public Guid ShipmentId { get; set; }

        public string ShipmentNumber { get; set; }

        public string WebOrderNumber { get; set; }

        public string ErpOrderNumber { get; set; }

        public DateTime ShipmentDate { get; set; }

        /// <summary>
        /// Nullable, unlike ShipmentDate, so a shipment can have no ASN sent date.
        /// </summary>
        public DateTime? AsnSentDate { get; set; }

        /// <summary>
        /// Starts as an empty list, so packages can be added without a null check.
        /// </summary>
        public ICollection<ShipmentPackageDto> ShipmentPackages { get; set; } = new List<ShipmentPackageDto>();
    }
}
