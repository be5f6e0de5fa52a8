/*
 * Delete request carrying only a product name string.
 */
namespace Jalnotec.Search.GoogleCloudRetailSearch.Client.Models
{
    public class ProductDeleteRequest
    {
        public string ProductName { get; set; }
    }
}
