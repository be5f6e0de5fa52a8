/*
 * Result for the obsolete GetAvailability operation, holding one AvailabilityDto rather than the
 * Guid-keyed dictionary in PopulateAvailabilitiesResult.
 */
using System;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Results
{
    [Obsolete("Use PopulateAvailabilities(PopulateAvailabilitiesParameter) instead.")]
    public class GetAvailabilityResult : PipeResultBase
    {
        public AvailabilityDto AvailabilityDto { get; set; }
    }
}
