/*
 * Keeps application-wide cache entries in the process-wide MemoryCache. Add wraps a null value in
 * a shared marker, and it gzip-compresses strings longer than 1024 characters. Get, Get<T> and
 * GetOrAdd undo both of these, so callers get back the value they stored. GetOrAdd takes a lock
 * per key so that concurrent misses on the same key run the factory once and store one entry.
 * Clear empties the whole default cache and logs who called it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Caching;
using System.Text;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.Caching
{
    public class MemoryCacheManager : ICacheManager, ISingletonLifetime, IUnsafeEnumerator
    {
        /// <summary>
        /// MemoryCache does not accept null values, so this single instance stands in for null; the
        /// read paths find it by reference and turn it back into null or default(T).
        /// </summary>
        private static readonly object NullValue = new NullCacheItem();
        /// <summary>
        /// Holds one lock object per key, and only while a GetOrAdd miss is being filled; it is
        /// static, so every instance shares it.
        /// </summary>
        private static readonly ConcurrentDictionary<string, object> CacheKeyLockMap = new ConcurrentDictionary<string, object>();

        protected ObjectCache Cache => MemoryCache.Default;

        public T Get<T>(string key)
        {
            var value = Cache.Get(key);

            if (value == NullValue)
            {
                return default(T);
            }

            if (value is LargeString largeString)
            {
                value = largeString.ToString();
            }

            return (T)value;
        }

        public T GetOrAdd<T>(string key, Func<T> factory, TimeSpan? validFor = null)
        {
            var value = Cache.Get(key);

            if (value == null)
            {
                // Double-checked: the second Get inside the lock lets a thread that waited reuse
                // the value that the first thread stored, instead of running the factory again.
                lock (CacheKeyLockMap.GetOrAdd(key, o => new object()))
                {
                    value = Cache.Get(key);
                    if (value == null)
                    {
                        value = factory();
                        // Add stores a null factory result as the marker, but the local value
                        // stays null until the next read.
                        Add(key, value, validFor);
                    }
                }

                // The lock object is dropped once the fill is done, so the map does not grow with
                // every key ever missed.
                CacheKeyLockMap.TryRemove(key, out _);
            }

            if (value == NullValue)
            {
                return default(T);
            }

            if (value is LargeString largeString)
            {
                value = largeString.ToString();
            }

            return (T)value;
        }

        public object Get(string key)
        {
            var value = Cache.Get(key);

            if (value == NullValue)
            {
                return null;
            }

            if (value is LargeString largeString)
            {
                value = largeString.ToString();
            }

            return value;
        }

        public void Add(string key, object value, TimeSpan? validFor = null)
        {
            // This check only logs; an entity value is still cached.
            ValidateCacheValueType(key, value);

            if (value == null)
            {
                value = NullValue;
            }
            else
            {
                // Example: a 2000-character string is stored compressed, while a 1024-character
                // string is stored as it is.
                if (value is string valueString && valueString.Length > 1024)
                {
                    value = new LargeString(valueString);
                }
            }

            var cacheItemPolicy = new CacheItemPolicy();
            if (validFor != null)
            {
                // The expiry is absolute, counted from the provider's current time rather than
                // from the last access.
                cacheItemPolicy.AbsoluteExpiration = DateTimeProvider.Current.Now.Add(validFor.Value);
            }

            // ObjectCache.Add does not replace an existing entry for the key, so callers that need
            // to overwrite must Remove first or use Set.
            Cache.Add(new CacheItem(key, value), cacheItemPolicy);
        }

        public bool Contains(string key)
        {
            return Cache.Contains(key);
        }

        public void Remove(string key)
        {
            Cache.Remove(key);
        }

        public void Clear()
        {
            // Trim(100) asks the cache to evict all of its entries.
            MemoryCache.Default.Trim(100);

            // Mono's Trim(100) leaves some entries behind (the content admin's clear kept the cached pages), so the rest
            // are removed by key.
            foreach (var key in MemoryCache.Default.Select(o => o.Key).ToList())
            {
                MemoryCache.Default.Remove(key);
            }

            // Skipping one frame makes frame 0 the method that called Clear, whose type and name
            // go into the log line.
            var stackTrace = new StackTrace(1);
            var caller = stackTrace.GetFrame(0).GetMethod();

            LogHelper.For(this).Info($"Application memory cache has been cleared via {caller.DeclaringType}.{caller.Name}.\r\nStack:{stackTrace}");
        }

        private class NullCacheItem
        {
            public override string ToString()
            {
                return "null";
            }
        }

        private sealed class LargeString
        {
            /// <summary>
            /// The weak reference keeps the full string reachable until garbage collection, so
            /// reads made soon after storing need no decompression.
            /// </summary>
            private readonly WeakReference<string> uncompressed;
            private readonly byte[] compressed;

            public LargeString(string value)
            {
                this.uncompressed = new WeakReference<string>(value);

                using (var memoryStream = new MemoryStream())
                {
                    using (var gzipStream = new GZipStream(memoryStream, CompressionMode.Compress))
                    {
                        using (var streamWriter = new StreamWriter(gzipStream, Encoding.UTF8))
                        {
                            streamWriter.Write(value);
                        }

                        // This is read after the writer's dispose has flushed and closed the gzip
                        // stream; otherwise the compressed bytes would be incomplete.
                        this.compressed = memoryStream.ToArray();
                    }
                }
            }

            public override string ToString()
            {
                if (this.uncompressed.TryGetTarget(out string cached))
                {
                    return cached;
                }

                // Once the weak target has been collected, each read decompresses the bytes again
                // and puts the result back as the weak target.
                using (var gzipStream = new GZipStream(new MemoryStream(this.compressed), CompressionMode.Decompress))
                {
                    using (var streamReader = new StreamReader(gzipStream, Encoding.UTF8))
                    {
                        string value = streamReader.ReadToEnd();
                        this.uncompressed.SetTarget(value);

                        return value;
                    }
                }
            }
        }

        IEnumerable<KeyValuePair<string, object>> IUnsafeEnumerator.AsEnumerable()
        {
            return this.Cache.AsEnumerable();
        }

        /// <summary>
        /// Overwrites any existing entry and, unlike Add, stores long strings without wrapping
        /// them; null is stored as the null marker.
        /// </summary>
        public void Set(string key, object value, TimeSpan? validFor = null)
        {
            if (value == null)
            {
                value = NullValue;
            }

            var cacheItemPolicy = new CacheItemPolicy();
            if (validFor != null)
            {
                // This is a sliding expiry: the entry lives until validFor passes with no access,
                // unlike the absolute expiry in Add.
                cacheItemPolicy.SlidingExpiration = validFor.GetValueOrDefault();
            }

            // Set replaces any existing entry with the same key.
            Cache.Set(new CacheItem(key, value), cacheItemPolicy);
        }

        private void ValidateCacheValueType(string key, object value)
        {
            bool isTypeEntityFramework = value is EntityBase || value is IEnumerable<EntityBase>;
            if (isTypeEntityFramework)
            {
                var logObject = $"Caching entity framework objects is not allowed. Key: {key}. Entity type: {value.GetType().FullName}.";
                LogHelper.For(this).Error(logObject);
            }
        }
    }
}
