/*
 * Contract for page display settings: hiding the header and footer, exclusion from robots and site
 * search, meta data, URLs and titles. Only NextUrl, PreviousUrl and PageTitle are settable.
 */
namespace Jalnotec.WebFramework
{
    public interface IPage
    {
        bool HideHeader { get; }

        bool HideFooter { get; }

        bool DisallowInRobotsTxt { get; }

        bool DisallowFromSiteSearch { get; }

        string MetaKeywords { get; }

        string MetaDescription { get; }

        string CanonicalUrl { get; }

        string NextUrl { get; set; }

        string PreviousUrl { get; set; }

        string Title { get; }

        string PageTitle { get; set; }
    }
}
