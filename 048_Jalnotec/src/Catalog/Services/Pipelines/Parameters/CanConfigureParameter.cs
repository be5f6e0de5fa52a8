/*
 * Input for the obsolete CanConfigure operation, pairing a Product entity with product settings;
 * the class carries the same Obsolete marking and replacement as that operation.
 */
using System;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Parameters
{
    [Obsolete("Use IProductUtilities.CanConfigure(Product, bool) instead.")]
    public class CanConfigureParameter : PipeParameterBase
    {
        public CanConfigureParameter(Product product, GetProductSettingsResult getProductSettingsResult)
        {
            this.Product = product;
            this.GetProductSettingsResult = getProductSettingsResult;
        }

        public Product Product { get; set; }

        public GetProductSettingsResult GetProductSettingsResult { get; set; }
    }
}
