/*
 * Pairs a mapper that turns a stored search object into a content result DTO with the read-only
 * shape of an indexed content page. Each page is scoped by website, language, persona and device
 * type.
 */
using System;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
using Jalnotec.Core.Plugins.Search.Dtos;

namespace Jalnotec.Search.Shared.DocumentTypes.Content
{
    public interface ISearchContentMapper
    {
        /// <summary>
        /// Score is nullable, so a result DTO can be requested without a relevance score.
        /// </summary>
        ContentSearchResultDto ToContentSearchResultDto(ISearchObject searchObject, ISiteContext siteContext, double? score);
    }

    public interface ISearchContentObject : ISearchObject
    {
        Guid PageId { get; }

        string PageType { get; }
        
        Guid WebsiteId { get; }

        Guid LanguageId { get; }

        Guid PersonaId { get; }

        DeviceType DeviceType { get; }

        int ContentKey { get; }

        string Title { get; }

        string Url { get; }

        string MetaKeywords { get; }

        string MetaDescription { get; }

        string Body { get; }

        Guid Version { get; }
    }
}
