/*
 * Carries one product row into the pipes that build its Elasticsearch document, along with an
 * ActiveOn time and a version GUID that CreateElasticsearchProduct copies onto the document's
 * Version. The preparation object can be set only through the second constructor and is read-only
 * afterwards, so it stays null when the first constructor is used.
 */
using System;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Parameters
{
    public class CreateElasticsearchProductParameter : PipeParameterBase
    {
        public CreateElasticsearchProductParameter(IndexableProduct indexableProduct, DateTimeOffset activeOn, Guid version)
        {
            IndexableProduct = indexableProduct;
            ActiveOn = activeOn;
            Version = version;
        }

        public CreateElasticsearchProductParameter(IndexableProduct indexableProduct, DateTimeOffset activeOn, Guid version, object retrieveIndexableProductsPreparation) : this(indexableProduct, activeOn, version)
        {
            RetrieveIndexableProductsPreparation = retrieveIndexableProductsPreparation;
        }

        public IndexableProduct IndexableProduct { get; set; }

        public DateTimeOffset ActiveOn { get; set; }

        public Guid Version { get; set; }

        public object RetrieveIndexableProductsPreparation { get; }
    }
}
