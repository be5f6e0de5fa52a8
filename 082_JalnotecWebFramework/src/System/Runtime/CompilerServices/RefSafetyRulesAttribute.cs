#pragma warning disable 1591

#if !ROSLYN
// ReSharper disable once CheckNamespace

namespace System.Runtime.CompilerServices
{
    using System;

    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed class RefSafetyRulesAttribute : Attribute
    {
        public readonly int Version;

        /// <summary>
        /// Records which set of ref safety rules the module was built under.
        /// </summary>
        public RefSafetyRulesAttribute(int version)
        {
            Version = version;
        }
    }
}
#endif
