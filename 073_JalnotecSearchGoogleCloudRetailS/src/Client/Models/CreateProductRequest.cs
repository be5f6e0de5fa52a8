/*
 * Request models for product creation. The batch form starts with an empty, non-null product list
 * and sends website, language and project id alongside it.
 */
using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product;
using System.Collections.Generic;

namespace Jalnotec.Search.GoogleCloudRetailSearch.Client.Models
{
    public class CreateManyProductRequest
    {
        public ICollection<GoogleCloudRetailSearchProduct> Products { get; set; } = new List<GoogleCloudRetailSearchProduct>();
        public string Website { get; set; }
        public string Language { get; set; }
        public string VelvoniaProjectId { get; set; }
    }

    /// <summary>
    /// Single-product form; it has no website, language or project fields.
    /// </summary>
    public class CreateProductRequest
    {
        public GoogleCloudRetailSearchProduct Product { get; set; }
    }
}
