using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Content
{
    /// <summary>
    /// Contains logic to create a unique string used to prefix cache keys for content.
    /// </summary>
    public interface IContentCacheKeyProvider : IDependency
    {
        /// <summary>
        /// Adds the matching prefix to a cache key.
        /// </summary>
        /// <param name="s">The original cache key.</param>
        /// <returns>
        /// The cache key with a prefix that matches the currently generated prefix.
        /// </returns>
        string BuildKey(string s);

        /// <summary>
        /// Resets the prefix.
        /// </summary>
        void Reset();
    }
}
