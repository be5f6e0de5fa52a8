#if !(NETCOREAPP3_0_OR_GREATER || NETSTANDARD2_1_OR_GREATER || NET5_0_OR_GREATER)

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class |
                    AttributeTargets.Property |
                    AttributeTargets.Field |
                    AttributeTargets.Event |
                    AttributeTargets.Parameter |
                    AttributeTargets.ReturnValue |
                    AttributeTargets.GenericParameter,
        AllowMultiple = false,
        Inherited = false)]
    internal sealed partial class NullableAttribute : Attribute
    {
        // Constructors
        public NullableAttribute(byte a)
        {
            NullableFlags = new byte[1] {a};
        }

        public NullableAttribute(byte[] a)
        {
            NullableFlags = a;
        }
    }

    [AttributeUsage(AttributeTargets.Class |
                    AttributeTargets.Struct |
                    AttributeTargets.Method |
                    AttributeTargets.Interface |
                    AttributeTargets.Delegate,
        AllowMultiple = false,
        Inherited = false)]
    internal sealed partial class NullableContextAttribute : Attribute
    {
        // Constructors
        public NullableContextAttribute(byte a)
        {
            Flag = a;
        }
    }

    [AttributeUsage(AttributeTargets.Module,
        AllowMultiple = false,
        Inherited = false)]
    internal sealed partial class RefSafetyRulesAttribute : Attribute
    {
        // Constructors
        public RefSafetyRulesAttribute(int a)
        {
            this.Version = a;
        }
    }
}
#endif


#if !NET6_0_OR_GREATER

namespace Microsoft.CodeAnalysis
{
    internal sealed class EmbeddedAttribute : System.Attribute
    {
    }
}
#endif
