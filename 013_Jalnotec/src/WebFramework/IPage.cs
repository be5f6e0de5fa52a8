using System.Collections.Generic;

namespace Jalnotec.WebFramework
{
    /// <summary>
    /// Represents the interface for a Page in Jalnotec. You can implement this interface to provide content.
    /// </summary>
    public interface IPage
    {
        /// <summary>
        /// Gets a value indicating whether or not this page should hide the header. (i.e., on pages like the signin page).
        /// </summary>
        bool HideHeader { get; }

        /// <summary>
        /// Gets a value indicating whether or not this page should hide the footer. (i.e., on pages like the signin page).
        /// </summary>
        bool HideFooter { get; }

        /// <summary>
        /// Gets a value indicating whether or not this page should be disallowed in the robots.txt.
        /// </summary>
        bool DisallowInRobotsTxt { get; }

        /// <summary>
        /// Gets a value indicating whether or not this page should be disallowed in the site search.
        /// </summary>
        bool DisallowFromSiteSearch { get; }

        /// <summary>
        /// The meta keywords for this page.
        /// </summary>
        string MetaKeywords { get; }

        /// <summary>
        /// The meta description for this page.
        /// </summary>
        string MetaDescription { get; }

        /// <summary>
        /// Gets the url for the canonical link for this page.
        /// </summary>
        string CanonicalUrl { get; }

        /// <summary>
        /// Gets a value with alternate url to access page content on different language.
        /// </summary>
        Dictionary<string, string> AlternateLanguageUrls { get; }

        /// <summary>
        /// Gets the title of this page.
        /// This may be the same as the PageTitle if you have not changed it.
        /// This must not be empty or null.
        /// Please use this for the HTML Tag <title> and you may want to combine it with "Brand Name".
        /// </summary>
        string Title { get; }

        /// <summary>
        /// The stored Page Title
        /// </summary>
        string PageTitle { get; set; }

        /// <summary>
        /// Gets or sets the open graph title for this page.
        /// </summary>
        string OpenGraphTitle { get; set; }

        /// <summary>
        /// Gets or sets the open graph image url for this page.
        /// </summary>
        string OpenGraphImage { get; set; }

        /// <summary>
        /// Gets or sets the open graph url for this page.
        /// </summary>
        string OpenGraphUrl { get; set; }

        /// <summary>
        /// Gets or sets manually entered structured data json-ld for this page.
        /// </summary>
        string StructuredPageData { get; set; }
    }
}
