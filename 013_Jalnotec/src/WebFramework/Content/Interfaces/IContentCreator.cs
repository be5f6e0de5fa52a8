namespace Jalnotec.WebFramework.Content.Interfaces
{
    /// <summary>
    /// Defines an interface for creating constant content types.
    /// </summary>
    /// <remarks>
    /// This is an old concept that would create content for content types.
    /// Some examples: the Home page, the Catalog Listing Page, Custom List Page, Blog Entry Page, etc.
    /// </remarks>
    public interface IContentCreator
    {
        /// <summary>
        /// Gets or creates this instance.
        /// </summary>
        /// <returns>int.</returns>
        int GetOrCreate();

        /// <summary>
        /// GetOrCreate always returns a content key, but the variant key is nullable, so callers
        /// must handle a missing variant.
        /// </summary>
        int? GetVariantKey();
    }
}
