/*
 * Describes one content document as NEST maps it into Elasticsearch. Keyword fields hold the ids
 * and the device type that the query pipeline filters on. Text fields hold the title, meta
 * keywords, meta description and body that it searches, and contentKey is numeric. Fields marked
 * Index = false are kept in each stored document but cannot be queried.
 */
using System;
using Nest;
using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Content
{
    [ElasticsearchType(Name = "content")]
    public class ElasticsearchContent
    {
        [Keyword(Name = "id", Index = false)]
        public string Id { get; set; }
        
        [Keyword(Name = "pageId", Index = true)]
        public Guid PageId { get; set; }
        
        [Keyword(Name = "pageType", Index = false)]
        public string PageType { get; set; }

        [Keyword(Name = "websiteId", Index = true)]
        public Guid WebsiteId { get; set; }
        
        [Keyword(Name = "languageId", Index = true)]
        public Guid LanguageId { get; set; }

        [Keyword(Name = "personaId", Index = true)]
        public Guid PersonaId { get; set; }

        [Keyword(Name = "deviceType", Index = true)]
        public DeviceType DeviceType { get; set; }
        
        /// <summary>
        /// FormQuery and FormFilter both build clauses on this field: one against the value 0, the
        /// other against the restricted page keys.
        /// </summary>
        [Number(Name = "contentKey", Index = true)]
        public int ContentKey { get; set; }

        [Text(Name = "title", Index = true)]
        public string Title { get; set; }
        
        /// <summary>
        /// PerformSearch groups hits by this field, so documents that share a url come back as one
        /// result.
        /// </summary>
        [Keyword(Name = "url", Index = false)]
        public string Url { get; set; }

        [Text(Name = "metaKeywords", Index = true)]
        public string MetaKeywords { get; set; }
        
        [Text(Name = "metaDescription", Index = true)]
        public string MetaDescription { get; set; }
        
        [Text(Name = "body", Index = true)]
        public string Body { get; set; }
        
        [Keyword(Name = "version", Index = true)]
        public Guid Version { get; set; }
    }
}
