namespace Jalnotec.WebFramework.Content
{
    /// <summary>
    /// Defines an interface for a content filter.
    /// Filters are applied on pages at certain times to determine if a page should be returned or hidden.
    /// When a page is hidden it results in a 404 error.
    /// </summary>
    /// <typeparam name="T">AbstractPage</typeparam>
    public interface IFilter<T>
        where T : AbstractPage
    {
        /// <summary>
        /// Executes the specified page.
        /// </summary>
        /// <param name="page">The page.</param>
        /// <returns>The result of applying the filter to the page.</returns>
        FilterResult Execute(T page);
    }
}
