/*
 * Carries the input of the product-creation pipeline: the indexable product, the time it becomes
 * active and a version GUID. All three are set in the constructor and stay writable, so pipes can
 * replace them.
 */
namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Index.Pipelines.Parameters
{
    using System;

    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Index;

    public class CreateGoogleCloudRetailSearchProductParameter : PipeParameterBase
    {
        public CreateGoogleCloudRetailSearchProductParameter(SearchIndexableProduct indexableProduct, DateTimeOffset activeOn, Guid version)
        {
            this.IndexableProduct = indexableProduct;
            this.ActiveOn = activeOn;
            this.Version = version;
        }

        public SearchIndexableProduct IndexableProduct
        {
            get;
            set;
        }

        public DateTimeOffset ActiveOn
        {
            get;
            set;
        }

        public Guid Version
        {
            get;
            set;
        }
    }
}
