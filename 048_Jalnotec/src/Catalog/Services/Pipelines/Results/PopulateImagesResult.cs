/*
 * Result for PopulateImages: image entries keyed by Guid, so each key holds at most one entry, in
 * a property that starts as an empty dictionary.
 */
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Plugins.Pipelines;
using System;
using System.Collections.Generic;

namespace Jalnotec.Catalog.Services.Pipelines.Results
{
    public class PopulateImagesResult : PipeResultBase
    {
        public Dictionary<Guid, PopulateImagesDto> PopulateImagesDtos { get; set; } =
            new Dictionary<Guid, PopulateImagesDto>();
    }
}
