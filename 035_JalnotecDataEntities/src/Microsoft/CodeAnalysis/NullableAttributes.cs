/*
 * Declares internal Embedded and Nullable attribute types, the metadata attributes that record
 * nullable reference annotations, so the assembly carries its own copies. Warnings are turned off
 * for the rest of the file.
 */
#pragma warning disable
namespace Microsoft.CodeAnalysis
{
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    internal sealed class EmbeddedAttribute : global::System.Attribute
    {
        public EmbeddedAttribute()
        {
        }
    }
}

namespace System.Runtime.CompilerServices
{
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Property | global::System.AttributeTargets.Field | global::System.AttributeTargets.Event | global::System.AttributeTargets.Parameter | global::System.AttributeTargets.ReturnValue | global::System.AttributeTargets.GenericParameter, AllowMultiple = false, Inherited = false)]
    internal sealed partial class NullableAttribute : Attribute
    {
        /// <summary>
        /// The single-byte form wraps the flag in a one-element array, so readers get the same
        /// array shape as with the byte[] form.
        /// </summary>
        public NullableAttribute(byte i)
        {
            NullableFlags = new byte[] { i };
        }

        /// <summary>
        /// Stores the caller's array itself, not a copy.
        /// </summary>
        public NullableAttribute(byte[] i)
        {
            NullableFlags = i;
        }
    }
}
