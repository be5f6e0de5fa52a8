/*
 * Filters and options for a top-seller query: optional brand and product line ids, category and
 * persona id lists, a result cap, and brand and randomness switches.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Parameters
{
    public class GetTopSellerProductsParameter : PipeParameterBase
    {
        public Guid? BrandId { get; set; }

        public Guid? ProductLineId { get; set; }

        public List<Guid> CategoryIds { get; set; }

        public List<Guid> PersonaIds { get; set; }

        public int MaxResults { get; set; }

        public bool GetBrand { get; set; }

        public bool MakeBrandUrls { get; set; }

        public bool DisableRandom { get; set; }
    }
}
