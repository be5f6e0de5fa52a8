/*
 * Base class for the configurator view models, supplying the members of IPage with some of them
 * settable.
 */
using System.Collections.Generic;
using Jalnotec.WebFramework;

namespace Jalnotec.Configurator.Models
{
	public abstract class ConfiguratorPageBase : IPage
	{
		/// <summary>
		/// These getter-only properties are assigned nowhere in this class, so they always read
		/// false or null; only PageTitle and the members after it can be set.
		/// </summary>
		public bool HideHeader { get; }

		public bool HideFooter { get; }

		public bool DisallowInRobotsTxt { get; }

		public bool DisallowFromSiteSearch { get; }

		public string MetaKeywords { get; }

		public string MetaDescription { get; }

		public string CanonicalUrl { get; }

		public Dictionary<string, string> AlternateLanguageUrls { get; }

		public string Title { get; }

		public string PageTitle { get; set; }

		public string OpenGraphTitle { get; set; }

		public string OpenGraphImage { get; set; }

		public string OpenGraphUrl { get; set; }

		public string StructuredPageData { get; set; }
	}
}
