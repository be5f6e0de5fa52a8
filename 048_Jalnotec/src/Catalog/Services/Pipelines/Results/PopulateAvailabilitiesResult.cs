/*
 * Result for PopulateAvailabilities: entries keyed by Guid, so each key holds at most one entry,
 * in a public field that starts as an empty dictionary.
 */
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Plugins.Pipelines;
using System;
using System.Collections.Generic;

namespace Jalnotec.Catalog.Services.Pipelines.Results
{
    public class PopulateAvailabilitiesResult : PipeResultBase
    {
        public Dictionary<Guid, PopulateAvailabilitiesDto> PopulateAvailabilitiesDtos
            = new Dictionary<Guid, PopulateAvailabilitiesDto>();
    }
}
