/*
 * Shape of a content search document; its WebsiteId, LanguageId, PersonaId, DeviceType,
 * ContentKey, PageId, Title, Body and meta fields are the names the content query and filter pipes
 * match on.
 */
using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
using System;

namespace Jalnotec.Search.Shared.DocumentTypes.Content;

public class SearchContent: ISearchContentObject
{
	public Guid PageId { get; set; }

	public string? PageType { get; set; }

	public Guid WebsiteId { get; set; }

	public Guid LanguageId { get; set; }

	public Guid PersonaId { get; set; }

	public DeviceType DeviceType { get; set; }

	public int ContentKey { get; set; }

	public string? Title { get; set; }
	public string? Url { get; set; }

	public string? MetaKeywords { get; set; }

	public string? MetaDescription { get; set; }

	public string? Body { get; set; }

	public Guid Version { get; set; }
	public string Id { get; set; }
}
