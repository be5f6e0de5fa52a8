using Jalnotec.Core.Plugins.Content;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.WebFramework
{
    /// <summary>
    /// Represents the interface for page context. Provides information about the current page and the content mode.
    /// </summary>
    public interface IPageContext
    {
        /// <summary>
        /// Gets the current page. This property never will be NULL.
        /// </summary>
        AbstractPage Page { get; }

        /// <summary>
        /// Gets the current ContentMode, the way the current page is rendered.
        /// </summary>
        ContentMode ContentMode { get; }

        /// <summary>
        /// Pages the exists in current path.
        /// </summary>
        /// <param name="page">The page.</param>
        /// <returns>true if page exists</returns>
        bool PageExistsInCurrentPath(AbstractPage page);

        /// <summary>
        /// Gets the content helper
        /// </summary>
        /// <value>The content helper.</value>
        IContentHelper ContentHelper { get; }

        /// <summary>
        /// Generates the URL for the page.
        /// </summary>
        /// <param name="page">The page.</param>
        /// <returns>System.String.</returns>
        string GenerateUrl(AbstractPage page);
    }
}
