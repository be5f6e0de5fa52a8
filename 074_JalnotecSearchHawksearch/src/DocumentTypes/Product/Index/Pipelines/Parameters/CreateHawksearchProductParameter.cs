/*
 * Carries the inputs shared by the product-creation pipes: the product to convert, an activation
 * time, and a version Guid that CreateHawksearchProduct copies into the document's Version field.
 */
using System;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Index;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Index.Pipelines.Parameters
{
    public class CreateHawksearchProductParameter : PipeParameterBase
    {
        public CreateHawksearchProductParameter(SearchIndexableProduct indexableProduct, DateTimeOffset activeOn, Guid version)
        {
            this.IndexableProduct = indexableProduct;
            this.ActiveOn = activeOn;
            this.Version = version;
        }

        public SearchIndexableProduct IndexableProduct { get; set; }

        public DateTimeOffset ActiveOn { get; set; }

        public Guid Version { get; set; }
    }
}
