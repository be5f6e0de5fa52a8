#if !ROSLYN
// ReSharper disable once CheckNamespace

namespace System.Runtime.CompilerServices
{
    using System;

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        public readonly byte[] NullableFlags;

        public NullableAttribute(byte c)
        {
            NullableFlags = new[] { c };
        }

        public NullableAttribute(byte[] c)
        {
            NullableFlags = c;
        }
    }
}

#endif
