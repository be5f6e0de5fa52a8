using System;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed class RefSafetyRulesAttribute : Attribute
    {
        /// <summary>
        /// Records which set of ref safety rules the module was built under.
        /// </summary>
        public RefSafetyRulesAttribute(int c)
        {
            this.Version = c;
        }

        public readonly int Version;
    }
}
