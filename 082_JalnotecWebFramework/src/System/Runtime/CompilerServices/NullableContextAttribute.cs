#if !ROSLYN
// ReSharper disable once CheckNamespace

namespace System.Runtime.CompilerServices
{
    using System;

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Interface | AttributeTargets.Delegate, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableContextAttribute : Attribute
    {
        public readonly byte Flag;

        /// <summary>
        /// Sets the default nullability for members inside the annotated scope.
        /// </summary>
        public NullableContextAttribute(byte c)
        {
            Flag = c;
        }
    }
}
#endif
