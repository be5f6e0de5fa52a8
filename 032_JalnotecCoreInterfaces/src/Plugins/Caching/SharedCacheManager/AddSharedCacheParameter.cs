/*
 * Request object for putting a value into a region of the shared cache under a key. It accepts
 * only value types whose class is marked with ProtoBuf's ProtoContract, so a bad T fails at
 * construction rather than later.
 */
using ProtoBuf;
using System;
using System.Linq;

namespace Jalnotec.Core.Interfaces.Plugins.Caching.SharedCacheManager
{
    public class AddSharedCacheParameter<T>
    {
        /// <summary>
        /// Static, so it is computed once for each closed type T, for example once for
        /// AddSharedCacheParameter&lt;Foo&gt; and once for &lt;Bar&gt;; inherited attributes are
        /// included.
        /// </summary>
        private static readonly bool HasProtoContract = typeof(T).GetCustomAttributes(typeof(ProtoContractAttribute), true).Any();

        public AddSharedCacheParameter(SharedCacheRegion sharedCacheRegion, string sharedCacheKey, T value)
        {
            // The check runs before any assignment, so no instance exists for an unmarked T;
            // AddSharedCacheParameter<string> always throws.
            if (!HasProtoContract)
            {
                throw new InvalidOperationException(
                    "You can only cache classes that are marked with ProtoContract attribute.");
            }

            SharedCacheRegion = sharedCacheRegion;
            SharedCacheKey = sharedCacheKey;
            Value = value;
        }

        /// <summary>
        /// Copies region and key from a read parameter; its IfModifiedSince is not carried over.
        /// </summary>
        public AddSharedCacheParameter(SharedCacheParameter parameter, T value) : this(
            parameter.SharedCacheRegion, parameter.SharedCacheKey, value)
        {
        }

        public SharedCacheRegion SharedCacheRegion { get; set; }

        public string SharedCacheKey { get; set; }

        public T Value { get; set; }
    }
}
