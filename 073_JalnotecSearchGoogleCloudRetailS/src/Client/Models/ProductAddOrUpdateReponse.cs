/*
 * Empty class with no members; it carries no data.
 */
namespace Jalnotec.Search.GoogleCloudRetailSearch.Client.Models
{
    public class ProductAddOrUpdateReponse
    {
    }
}
