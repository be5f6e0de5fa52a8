/*
 * Pairs a product's availability with per-unit-of-measure availabilities keyed by Guid.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Catalog.Services.Dtos
{
    public class PopulateAvailabilitiesDto
    {
        public Guid ProductId { get; set; }

        public AvailabilityDto AvailabilityDto { get; set; }

        /// <summary>
        /// Starts as an empty dictionary, so callers can add entries without a null check.
        /// </summary>
        public Dictionary<Guid, AvailabilityDto> UnitOfMeasureAvailabilityDtos { get; set; } = new Dictionary<Guid, AvailabilityDto>();

    }
}
