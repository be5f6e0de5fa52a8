/*
 * Holds the inputs for building the child-product restriction group filter: the site context and
 * query builder used by every pipe, the website's restriction groups, and the three sets of
 * restriction group ids that the show-only, show and hide pipes turn into sub-filters.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters
{
	public class FormChildProductsRestrictionGroupFilterParameter : PipeParameterBase
	{
		public FormChildProductsRestrictionGroupFilterParameter(ISiteContext siteContext, ISearchQueryBuilder searchQueryBuilder, Dictionary<Guid, string> websiteRestrictionGroups, HashSet<Guid> showOnlyRestrictionGroupIds, HashSet<Guid> showRestrictionGroupIds, HashSet<Guid> hideRestrictionGroupIds)
		{
			SiteContext = siteContext;
			SearchQueryBuilder = searchQueryBuilder;
			WebsiteRestrictionGroups = websiteRestrictionGroups;
			ShowOnlyRestrictionGroupIds = showOnlyRestrictionGroupIds;
			ShowRestrictionGroupIds = showRestrictionGroupIds;
			HideRestrictionGroupIds = hideRestrictionGroupIds;
		}

		public ISiteContext SiteContext { get; set; }

		public ISearchQueryBuilder SearchQueryBuilder { get; set; }

		/// <summary>
		/// In the shown pipes this is only checked for emptiness. When it is empty, the default
		/// visibility filter alone becomes the result.
		/// </summary>
		public Dictionary<Guid, string> WebsiteRestrictionGroups { get; set; }

		public HashSet<Guid> ShowOnlyRestrictionGroupIds { get; set; }

		public HashSet<Guid> ShowRestrictionGroupIds { get; set; }

		public HashSet<Guid> HideRestrictionGroupIds { get; set; }
	}
}
