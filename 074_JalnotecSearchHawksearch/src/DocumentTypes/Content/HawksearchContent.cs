/*
 * Holds one content page as a document in the Hawksearch index, with flags, language, site and URL
 * fields, and creation and modification times stored as nullable longs.
 */
using Jalnotec.Search.Shared.DocumentTypes;
using Jalnotec.Search.Shared.DocumentTypes.Category;
using Jalnotec.Search.Shared.DocumentTypes.Content;
using Jalnotec.Search.Shared.Fields;
using Jalnotec.Search.Shared.ItemFields;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Content
{
    /// <summary>
    /// Implements the shared ISearchContent contract, so the generic search code can handle it
    /// alongside the other document types.
    /// </summary>
    public class HawksearchContent : ISearchContent
    {
        public string CustomProperties { get; set; }
        public string Description { get; set; }
        public string ID { get; set; }
        public bool IsActive { get; set; }
        public bool IsVisible { get; set; }
        public string Language { get; set; }
        public string Name { get; set; }
        public string Site { get; set; }
        public string Tag { get; set; }
        public string Url { get; set; }
        public long? CreateDate { get; set; }
        public long? ModifyDate { get; set; }
        public string WebsitesId { get; set; }
        public string ContentType { get; set; }
    }
}
