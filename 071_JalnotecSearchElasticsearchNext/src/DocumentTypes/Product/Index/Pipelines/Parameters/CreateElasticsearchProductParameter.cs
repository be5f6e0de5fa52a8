/*
 * Input for the pipeline that turns one SearchIndexableProduct into an Elasticsearch product
 * document, together with an ActiveOn time and the index version to stamp on the document.
 */
namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index.Pipelines.Parameters
{
    using System;

    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Index;

    public class CreateElasticsearchProductParameter : PipeParameterBase
    {
        public CreateElasticsearchProductParameter(SearchIndexableProduct indexableProduct, DateTimeOffset activeOn, Guid version)
        {
            this.IndexableProduct = indexableProduct;
            this.ActiveOn = activeOn;
            this.Version = version;
        }

        public CreateElasticsearchProductParameter(SearchIndexableProduct indexableProduct, DateTimeOffset activeOn, Guid version, object retrieveIndexableProductsPreparation)
			: this(indexableProduct, activeOn, version)
        {
            this.RetrieveIndexableProductsPreparation = retrieveIndexableProductsPreparation;
		}
		
		public SearchIndexableProduct IndexableProduct { get; set; }

		public DateTimeOffset ActiveOn { get; set; }

        /// <summary>
        /// CreateElasticsearchProduct copies this into the built document's Version.
        /// </summary>
        public Guid Version { get; set; }

	    /// <summary>
	    /// This property is getter-only: the four-argument constructor sets it, and it stays null
	    /// when the three-argument constructor is used.
	    /// </summary>
	    public object RetrieveIndexableProductsPreparation { get; }
    }
}
