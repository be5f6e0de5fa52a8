#if !ROSLYN
// ReSharper disable once CheckNamespace

namespace System.Runtime.CompilerServices
{
    using System;

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        public readonly byte[] NullableFlags;

        /// <summary>
        /// A single byte applies one nullability state to the whole type.
        /// </summary>
        public NullableAttribute(byte c)
        {
            NullableFlags = new[] { c };
        }

        /// <summary>
        /// An array gives one state per type position, for generic or nested types.
        /// </summary>
        public NullableAttribute(byte[] c)
        {
            NullableFlags = c;
        }
    }
}

#endif
