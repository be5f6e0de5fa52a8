namespace Jalnotec.Core.Interfaces.Plugins.Caching
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;

    /// <summary>
    /// One shared instance for the application; keys are plain strings, so callers must keep them
    /// unique across features.
    /// </summary>
    public interface ICacheManager : ISingletonLifetime
    {
        T Get<T>(string key);

        object Get(string key);

        /// <summary>
        /// A null validFor leaves the lifetime to the implementation; the factory supplies the
        /// value when the key is absent.
        /// </summary>
        T GetOrAdd<T>(string key, Func<T> factory, TimeSpan? validFor = null);

        void Add(string key, object value, TimeSpan? validFor = null);

        bool Contains(string key);

        void Remove(string key);

        void Clear();

        /// <summary>
        /// Primarily intended for internal use, used to support pre-caching operations.
        /// </summary>
        /// <param name="key">The cache key.</param>
        /// <param name="value">The value to cache.</param>
        /// <param name="validFor">The time span for which the cached value should be valid.</param>
        void Set(string key, object value, TimeSpan? validFor = null);
    }
}
