/*
 * Declares internal copies of compiler-recognized attributes so this assembly can use interpolated
 * string handlers, required members and nullable flow-analysis annotations where the referenced
 * framework does not already supply them. The compiler matches these types by namespace and name
 * only, so the namespaces must stay exactly as written. None of them carries logic; the two with a
 * constructor argument only store that value for the compiler to read.
 */
namespace System.Runtime.CompilerServices
{
	/// <summary>
	/// The compiler may build a type marked with this from an interpolated string argument rather
	/// than formatting the string first.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
	[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
	internal sealed class InterpolatedStringHandlerAttribute : Attribute
	{
		public InterpolatedStringHandlerAttribute() { }
	}
}

namespace System.Runtime.CompilerServices
{
   /// <summary>
   /// Attribute indicating that a type has required members.
   /// </summary>
   [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
   [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
   internal sealed class RequiredMemberAttribute : Attribute
   {
      public RequiredMemberAttribute() { }
   }
}

namespace System.Diagnostics.CodeAnalysis
{

   /// <summary>
   /// Nullable analysis treats code after a call to a method marked with this as unreachable.
   /// </summary>
   [AttributeUsage(AttributeTargets.Method, Inherited = false)]
   [ExcludeFromCodeCoverage]
   internal sealed class DoesNotReturnAttribute : Attribute
   {
      public DoesNotReturnAttribute() { }
   }

   /// <summary>
   /// A constructor marked with this tells the compiler that callers need not set required members
   /// in an object initializer.
   /// </summary>
   [AttributeUsage(AttributeTargets.Constructor, AllowMultiple = false, Inherited = false)]
   [ExcludeFromCodeCoverage]
   internal sealed class SetsRequiredMembersAttribute : Attribute
   {
      public SetsRequiredMembersAttribute() { }
   }

   /// <summary>
   /// The argument may be null when the method returns the stored bool, for example false from a
   /// Try-style method.
   /// </summary>
   [AttributeUsage(AttributeTargets.Parameter, Inherited = false)]
   [ExcludeFromCodeCoverage]
   internal sealed class MaybeNullWhenAttribute : Attribute
   {
      public MaybeNullWhenAttribute(bool returnValue) => ReturnValue = returnValue;

      public bool ReturnValue { get; }
   }

   /// <summary>
   /// The argument is known not to be null when the method returns the stored bool.
   /// </summary>
   [AttributeUsage(AttributeTargets.Parameter, Inherited = false)]
   [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
   internal sealed class NotNullWhenAttribute : Attribute
   {
      public NotNullWhenAttribute(bool returnValue) => ReturnValue = returnValue;

      public bool ReturnValue { get; }
   }

   [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, Inherited = false)]
   [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
   internal sealed class AllowNullAttribute : Attribute
   {
      public AllowNullAttribute() { }
   }
}
