/*
 * Works out which published content pages pass the navigation filters for the current user and
 * website, and caches that list for 20 minutes.
 */
using Jalnotec.Spire.Models;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Spire;
using Jalnotec.Data.Entities;
using Newtonsoft.Json;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Spire.Services;
using Jalnotec.Core.Interfaces.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.Search.Shared.DocumentTypes.Content.Query;

public class SpireContentPageFilterService: ISpireContentPageFilterService
{
	private readonly INavigationFilterService navigationFilterService;
	private readonly ICacheManager cacheManager;
	/// <summary>
	/// Taken once from the factory in the constructor and reused for every lookup this instance
	/// makes.
	/// </summary>
	private readonly IUnitOfWork unitOfWork;

	public SpireContentPageFilterService(IUnitOfWorkFactory unitOfWorkFactory, INavigationFilterService navigationFilterService, ICacheManager cacheManager)
	{
		this.navigationFilterService = navigationFilterService;
		this.cacheManager = cacheManager;
		this.unitOfWork = unitOfWorkFactory.GetUnitOfWork();
	}

	/// <summary>
	/// Returns teh content pages that a user does not have access to.
	/// </summary>
	public IEnumerable<PageModel> GetRestrictedPages()
	{
		// Keyed by user and website, with Guid.Empty standing for anonymous visitors, so each
		// user-and-site pair gets its own list.
		var cacheId = $"SpireContentSearchRestrictions.{SiteContext.Current.UserProfileDto?.Id ?? Guid.Empty}.{SiteContext.Current.WebsiteDto.Id}";
		// RetrieveRestrictedPages is handed to the cache as the way to build the entry for this
		// key.
		return this.cacheManager.Get(cacheId, this.RetrieveRestrictedPages, TimeSpan.FromMinutes(20));
	}

	//internal for testing purposes
	internal IEnumerable<PageModel> RetrieveRestrictedPages()
	{
		var result = new List<PageModel>();
		var utcNow = DateTimeProvider.Current.Now;

		// Keeps versions published before now, on the current website, whose node type ends in
		// "page". It then groups them by page and takes the most recent PublishOn in each group,
		// so each page contributes one version.
		var publishedPageVersions = this.unitOfWork.GetRepository<PageVersion>().GetTableAsNoTracking()
			.Where(o => o.PublishOn < utcNow && o.Page.Node.WebsiteId == SiteContext.Current.WebsiteDto.Id && o.Page.Node.Type.EndsWith("page"))
			.GroupBy(o => o.PageId)
			.Select(o => o.OrderByDescending(p => p.PublishOn).FirstOrDefault());

		foreach (var version in publishedPageVersions)
		{
			// The version's stored JSON is the page model that the navigation filters inspect.
			var pageModel = JsonConvert.DeserializeObject<PageModel>(version.Value);
			var parameter = new NavigationFilterParameter()
			{
				SiteContext = SiteContext.Current,
				Type = NavigationFilterType.PreMapping,
				Page = pageModel
			};
			var filteredPage = this.navigationFilterService.ApplyFilters(pageModel.Type, parameter);

			// A page is added only when ApplyFilters returns a non-null page for the pre-mapping
			// filter type.
			if (filteredPage != null)
			{
				result.Add(pageModel);
			}
		}
		return result;
	}
}
