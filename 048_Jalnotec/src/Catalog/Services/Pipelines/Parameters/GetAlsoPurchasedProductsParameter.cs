/*
 * Holds product ids and a result limit for an also-purchased query; ProductIds starts null.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Parameters
{
    public class GetAlsoPurchasedProductsParameter : PipeParameterBase
    {
        public List<Guid> ProductIds { get; set; }

        public int MaxResults { get; set; }
    }
}
