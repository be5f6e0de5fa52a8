/*
 * Holds what the create-product pipeline builds: a main search document and its variant documents.
 */
namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Index.Pipelines.Results
{
    using System.Collections.Generic;
    using Jalnotec.Core.Plugins.Pipelines;

    public class CreateGoogleCloudRetailSearchProductResult : PipeResultBase
    {
        public GoogleCloudRetailSearchProduct SearchProduct { get; set; }

        /// <summary>
        /// Starts empty so the repository can enumerate variants when no pipe adds any.
        /// </summary>
        public ICollection<GoogleCloudRetailSearchProduct> Variants { get; set; } = new List<GoogleCloudRetailSearchProduct>();
    }
}
