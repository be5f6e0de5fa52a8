using System;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Specifies the rules that apply for a ref safe context.
    /// </summary>
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed partial class RefSafetyRulesAttribute : Attribute
    {
        /// <summary>
        /// Creates a new instance of the <see cref="RefSafetyRulesAttribute"/> attribute.
        /// </summary>
        public RefSafetyRulesAttribute(int version)
        {
            // The version is stored as given; nothing in this file checks its range.
            this.Version = version;
        }
    }
}
