/*
 * Declares internal attribute classes in System.Runtime.CompilerServices for nullable flags,
 * nullable context and ref-safety rules, plus an empty EmbeddedAttribute; each constructor only
 * stores its argument in a property.
 */
using Microsoft.CodeAnalysis;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter, AllowMultiple = false, Inherited = false)]
    internal sealed partial class NullableAttribute : Attribute
    {
        public NullableAttribute(byte o)
        {
            // A single flag is wrapped in a one-element array, so both constructors leave
            // NullableFlags in the same array shape.
            NullableFlags = new[] { o };
        }
        public NullableAttribute(byte[] o)
        {
            // The caller's array is kept as is, so later changes to it show through NullableFlags.
            NullableFlags = o;
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Struct | AttributeTargets.Delegate | AttributeTargets.Interface, AllowMultiple = false, Inherited = false)]
    internal sealed partial class NullableContextAttribute : Attribute
    {
        public NullableContextAttribute(byte o)
        {
            Flag = o;
        }
    }

    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed partial class RefSafetyRulesAttribute : Attribute
    {
        public RefSafetyRulesAttribute(int o)
        {
            this.Version = o;
        }
    }
}

namespace Microsoft.CodeAnalysis
{
    /// <summary>
    /// A marker attribute with no members or constructor logic.
    /// </summary>
    internal sealed class EmbeddedAttribute : System.Attribute { }
}
