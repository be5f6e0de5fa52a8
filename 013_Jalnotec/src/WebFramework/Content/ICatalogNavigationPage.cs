using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.WebFramework.Content
{
    /// <summary>
    /// Provides a common interface for pages that display category navigation.
    /// </summary>
    public interface ICatalogNavigationPage
    {
        /// <summary>
        /// Gets the catalog navigation.
        /// </summary>
        /// <value>The catalog navigation.</value>
        NavLinkDto CategoryNavRoot { get; }
    }
}
