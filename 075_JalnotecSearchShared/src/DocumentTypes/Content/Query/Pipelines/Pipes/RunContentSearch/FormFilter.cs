/*
 * Builds the filter half of a content search, scoping hits to the current site context and adding
 * terms queries built from the restricted-page lists of two filter services.
 */
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Results;
using Jalnotec.Search.Shared.Model;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using System.Collections.Generic;

namespace Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Pipes.RunContentSearch;

public sealed class FormFilter: IPipe<RunContentSearchParameter, RunContentSearchResult>
{
	private IContentPageFilterService contentPageFilterService;
	private ISpireContentPageFilterService spireContentPageFilterService;

	public FormFilter(IContentPageFilterService contentPageFilterService, ISpireContentPageFilterService spireContentPageFilterService)
	{
		this.contentPageFilterService = contentPageFilterService;
		this.spireContentPageFilterService = spireContentPageFilterService;
	}

	/// <summary>
	/// The other RunContentSearch pipes shown use 100, 200 and 300.
	/// </summary>
	public int Order
	{
		get { return 400; }
	}
		
	public RunContentSearchResult Execute(IUnitOfWork unitOfWork, RunContentSearchParameter parameter, RunContentSearchResult result)
	{
		// Legacy restrictions are matched on ContentKey as "Single" values, while restricted page
		// models are matched on PageId by their Id turned to string.
		var restrictedLegacyPages = contentPageFilterService.GetRestrictedPages();

		var restrictedSpireContentPages = this.spireContentPageFilterService.GetRestrictedPages();

		// Read once so all four term queries use the same site, language, device and persona.
		var siteContext = SiteContext.Current;
		var searchQueryBuilder = parameter.SearchQueryBuilder;
		// The two terms queries use Operation.Or across their values and pass true as their fourth
		// argument; an empty restricted list still yields a query entry.
		var searchQueryItems = new List<SearchQuery>
		{
			parameter.SearchQueryBuilder.MakeTermQuery("WebsiteId", siteContext.WebsiteDto.Id),
			parameter.SearchQueryBuilder.MakeTermQuery("LanguageId", siteContext.LanguageDto.Id),
			parameter.SearchQueryBuilder.MakeTermQuery("DeviceType", siteContext.DeviceType),
			parameter.SearchQueryBuilder.MakeTermQuery("PersonaId", siteContext.PersonaDto.Id),

			parameter.SearchQueryBuilder.MakeTermsQuery("ContentKey", restrictedLegacyPages, Operation.Or, true, "Single"),
			parameter.SearchQueryBuilder.MakeTermsQuery("PageId", restrictedSpireContentPages.Select(o => o.Id.ToString()), Operation.Or, true, "String"),
		};

		// Combined without an explicit Operation, unlike the Or combination in FormQuery, and
		// stored on Filter rather than Query.
		result.Filter = searchQueryBuilder.MakeBooleanQuery(searchQueryItems);
		return result;
	}
}
