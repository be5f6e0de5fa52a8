/*
 * Plain breadcrumb entry, not a base model: text, URL and a category identifier held as a string.
 */
namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class BreadCrumbModel
    {
        public string Text { get; set; }

        public string Url { get; set; }

        public string CategoryId { get; set; }
    }
}
