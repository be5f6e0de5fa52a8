/*
 * Declares the content document that NEST maps to the Elasticsearch relation "content", and
 * implements the shared ISearchContentObject contract. The attributes fix each field's stored name
 * and kind: Keyword fields are matched as exact values, Text fields are analyzed for full-text
 * search, and contentKey is numeric.
 */
namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content
{
    using System;

    using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
    using Jalnotec.Search.Shared;
    using Jalnotec.Search.Shared.DocumentTypes.Content;

    using Nest;

    [ElasticsearchType(RelationName = "content")]
    public class ElasticsearchContent : ISearchContentObject
    {
        /// <summary>
        /// Index = false keeps id, pageType and url in the stored document so they can be returned,
        /// but queries can't match on them; the Guid and DeviceType keyword fields stay indexed so
        /// searches can filter on them.
        /// </summary>
        [Keyword(Name = "id", Index = false)]
        public string Id { get; set; }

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

        [Number(Name = "contentKey", Index = true)]
        public int ContentKey { get; set; }

        [Keyword(Name = "pageId", Index = true)]
        public Guid PageId { get; set; }

        [Text(Name = "title", Index = true)]
        public string Title { get; set; }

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
