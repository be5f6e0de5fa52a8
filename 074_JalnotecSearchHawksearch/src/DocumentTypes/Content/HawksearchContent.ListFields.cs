/*
 * Represents an indexed content page as a document in which every field is a list, each tagged
 * with a search field name, a field kind (keyword, text or number) and an Index flag.
 * ISearchContentObject and ISearchObject are implemented explicitly, and each of their members
 * reads only the first element of its list. Extra elements are ignored, and an empty list yields
 * the type default: null for strings, Guid.Empty for Guids, 0 for ints.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
using Jalnotec.Search.Shared;
using Jalnotec.Search.Shared.DocumentTypes.Content;
using Jalnotec.Search.Shared.Field.Attributes;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Content
{
    public class HawksearchContent : ISearchContentObject, ISearchObject
    {
        [Keyword(Name = "id", Index = false)]
        public List<string> Id { get; set; }

        /// <summary>
        /// New instances start with Type set to the one-element list "content", so a document built
        /// without assigning Type still carries that value.
        /// </summary>
        [Keyword(Name = "type", Index = true)]
        public List<string> Type { get; set; } = new List<string> { "content" };

        [Keyword(Name = "pageType", Index = false)]
        public List<string> PageType { get; set; }

        [Keyword(Name = "websiteId", Index = true)]
        public List<Guid> WebsiteId { get; set; }

        [Keyword(Name = "languageId", Index = true)]
        public List<Guid> LanguageId { get; set; }

        [Keyword(Name = "personaId", Index = true)]
        public List<Guid> PersonaId { get; set; }

        [Keyword(Name = "deviceType", Index = true)]
        public List<string> DeviceType { get; set; }

        [Number(Name = "contentKey", Index = true)]
        public List<int> ContentKey { get; set; }

        [Text(Name = "title", Index = true)]
        public List<string> Title { get; set; }

        [Keyword(Name = "url", Index = false)]
        public List<string> Url { get; set; }

        [Text(Name = "metaKeywords", Index = true)]
        public List<string> MetaKeywords { get; set; }

        [Text(Name = "metaDescription", Index = true)]
        public List<string> MetaDescription { get; set; }

        [Text(Name = "body", Index = true)]
        public List<string> Body { get; set; }

        [Keyword(Name = "version", Index = true)]
        public List<Guid> Version { get; set; }

        /// <summary>
        /// These members are reachable only through the interface types, so code holding a
        /// HawksearchContent sees the lists while interface consumers see single values.
        /// </summary>
        string ISearchObject.Id => this.Id.FirstOrDefault();

        string ISearchContentObject.PageType => this.PageType.FirstOrDefault();

        Guid ISearchContentObject.WebsiteId => this.WebsiteId.FirstOrDefault();

        Guid ISearchContentObject.LanguageId => this.LanguageId.FirstOrDefault();

        Guid ISearchContentObject.PersonaId => this.PersonaId.FirstOrDefault();

        /// <summary>
        /// Enum.Parse is case-sensitive and throws ArgumentException for a name that is not a
        /// DeviceType member. Because Select is lazy and FirstOrDefault stops at the first element,
        /// only that element is parsed, and an empty list returns default(DeviceType).
        /// </summary>
        DeviceType ISearchContentObject.DeviceType => this.DeviceType.Select(a => (DeviceType)Enum.Parse(typeof(DeviceType), a)).FirstOrDefault();

        int ISearchContentObject.ContentKey => this.ContentKey.FirstOrDefault();

        string ISearchContentObject.Title => this.Title.FirstOrDefault();

        string ISearchContentObject.Url => this.Url.FirstOrDefault();

        string ISearchContentObject.MetaKeywords => this.MetaKeywords.FirstOrDefault();

        string ISearchContentObject.MetaDescription => this.MetaDescription.FirstOrDefault();

        string ISearchContentObject.Body => this.Body.FirstOrDefault();

        Guid ISearchContentObject.Version => this.Version.FirstOrDefault();
    }
}
