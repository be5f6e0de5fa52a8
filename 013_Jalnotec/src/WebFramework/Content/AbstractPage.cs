using System.Collections.Generic;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.WebFramework.Content
{
	public abstract class AbstractPage : ContentItemModel, IPage
	{
		/// <summary>
		/// The common title for a page, but not displayed anywhere on the website by default.
		/// </summary>
		[SharedField]
		public virtual string Title
		{
			// The title always mirrors the display name; assignments are discarded, so the setter
			// exists only to make the property settable.
			get => this.DisplayName();
			set { }
		}

		/// <summary>
		/// The page title of the page, possibly used in the browser's title and other SEO structures.
		/// </summary>
		[SharedField]
		public virtual string PageTitle { get; set; }

		/// <summary>
		/// The meta description of the page, used in SEO structures.
		/// </summary>
		[SharedField]
		public virtual string MetaDescription { get; set; }

		/// <summary>
		/// The meta keywords of the page, used in SEO structures.
		/// </summary>
		[SharedField]
		public virtual string MetaKeywords { get; set; }
		
		/// <summary>
		/// The canonical URL of the page, used in SEO structures.
		/// </summary>
		public virtual string CanonicalUrl { get; set; }
		
				
		/// <summary>
		/// Kept as a map of string keys to URLs; the class sets no default, so it stays null until
		/// something assigns it.
		/// </summary>
		public virtual Dictionary<string, string> AlternateLanguageUrls { get; set; }

		/// <summary>
		/// Whether to hide the header on the page, implementation dependent. By default, returns false and the header will show.
		/// </summary>
		public virtual bool HideHeader { get; set; }

		/// <summary>
		/// Whether to hide the footer on the page, implementation dependent. By default, returns false and the footer will show.
		/// </summary>
		public virtual bool HideFooter { get; set; }

		/// <summary>
		/// Whether or not to disallow the this URL to be visible in the website's robots.txt file, which determines whether search crawlers can see the URL or not.
		/// </summary>
		[SharedField]
		public virtual bool DisallowInRobotsTxt
		{
			// Always true on this base type, and the setter ignores its value; a page type has to
			// override the property to become crawlable.
			get => true;
			set { }
		}

		/// <summary>
		/// Whether or not to disallow the this content from being easily seen in the website's site search.
		/// </summary>
		[SharedField]
		public virtual bool DisallowFromSiteSearch
		{
			// Always true on this base type, and the setter ignores its value; a page type has to
			// override the property to appear jalnotec search.
			get => true;
			set { }
		}

		/// <summary>
		/// Whether to hide the page from appearing in applicable navigation menus.
		/// </summary>
		[SharedField]
		public virtual bool ExcludeFromNavigation { get; set; }
		public virtual string NavigationViewDirectory { get; set; }
		public virtual string OpenGraphTitle { get; set; }
		public virtual string OpenGraphImage { get; set; }
		public virtual string OpenGraphUrl { get; set; }
		public virtual string StructuredPageData { get; set; }
		/// <summary>
		/// Null leaves the choice unset, which is distinct from an explicit false.
		/// </summary>
		public virtual bool? OpenInNewTab { get; set; }
		public virtual string CustomUrl { get; set; }
		public virtual bool DisableCache { get; set; }

	}
}
