/*
 * Holds product attribute names with their queryable flags for the searchable-attributes pipeline.
 */
namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Index.Pipelines.Results
{
    using System.Collections.Generic;
    using Jalnotec.Core.Plugins.Pipelines;

    public class UpdateSearchableAttributesResult : PipeResultBase
    {
        /// <summary>
        /// Starts empty; GetSearchableAttributes replaces it.
        /// </summary>
        public ICollection<ProductAttributeInfo> Attributes { get; set; } = new List<ProductAttributeInfo>();
    }

    public class ProductAttributeInfo
    {
        public string Name { get; set; }

        /// <summary>
        /// Decides whether the catalog attribute is marked searchable or not.
        /// </summary>
        public bool IsQueryable { get; set; }
    }
}
