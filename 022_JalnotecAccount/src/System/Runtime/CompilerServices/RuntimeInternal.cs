/*
 * Declares, as internal types, attributes that the C# compiler recognizes by namespace and name
 * alone. This lets the project use language features such as nullable flow analysis, required
 * members, interpolated string handlers, module initializers and ref readonly parameters. None
 * carries behavior: each is an empty marker or stores the single constructor argument the compiler
 * reads back. Being internal, they stay invisible to assemblies that reference this one.
 */
namespace System.Runtime.CompilerServices
{
  /// <summary>
  /// Marks a parameter as ref readonly, so the argument is passed by location rather than copied by
  /// value.
  /// </summary>
  [AttributeUsage(AttributeTargets.Parameter, Inherited =false)]
  [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  internal sealed class RequiresLocationAttribute : System.Attribute { public RequiresLocationAttribute() { }
  }

  /// <summary>
  /// Lets a class or struct act as a handler that the compiler builds an interpolated string into
  /// piece by piece, instead of formatting the whole string first.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
  [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
  internal sealed class InterpolatedStringHandlerAttribute : System.Attribute { public InterpolatedStringHandlerAttribute() { }
  }

  [AttributeUsage(AttributeTargets.Method, Inherited = false)]
  [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
  internal sealed class ModuleInitializerAttribute : System.Attribute { public ModuleInitializerAttribute() { }
  }

  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
  [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
  internal sealed class RequiredMemberAttribute : System.Attribute { public RequiredMemberAttribute() { }
  }
}

namespace System.Diagnostics.CodeAnalysis
{
  [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Field | AttributeTargets.Property , Inherited = false)]
  [ExcludeFromCodeCoverage]
  internal sealed class DisallowNullAttribute : Attribute { public DisallowNullAttribute() { }
  }

  [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Field | AttributeTargets.Property , Inherited = false)]
  [ExcludeFromCodeCoverage]
  internal sealed class AllowNullAttribute : Attribute { public AllowNullAttribute() { }
  }

  [AttributeUsage(AttributeTargets.Parameter  | AttributeTargets.Field  | AttributeTargets.ReturnValue  | AttributeTargets.Property , Inherited = false)]
  [ExcludeFromCodeCoverage]
  internal sealed class MaybeNullAttribute : Attribute { public MaybeNullAttribute() { }
  }

  [AttributeUsage(AttributeTargets.Parameter  | AttributeTargets.Field  | AttributeTargets.ReturnValue  | AttributeTargets.Property , Inherited = false)]
  [ExcludeFromCodeCoverage]
  internal sealed class NotNullAttribute : Attribute { public NotNullAttribute() { }
  }

  /// <summary>
  /// MaybeNullWhen(false) on an out parameter tells flow analysis that the value may be null when
  /// the method returns false.
  /// </summary>
  [AttributeUsage(AttributeTargets.Parameter , Inherited = false)]
  [ExcludeFromCodeCoverage]
  internal sealed class MaybeNullWhenAttribute : Attribute
  {
    public MaybeNullWhenAttribute(bool returnValue) => ReturnValue = returnValue;
    public bool ReturnValue { get; }
  }

  /// <summary>
  /// NotNullWhen(true) on a parameter tells flow analysis that the argument is non-null once the
  /// method has returned true.
  /// </summary>
  [AttributeUsage(AttributeTargets.Parameter , Inherited = false)]
  [ExcludeFromCodeCoverage]
  internal sealed class NotNullWhenAttribute : Attribute
  {
    public NotNullWhenAttribute(bool returnValue) => ReturnValue = returnValue;
    public bool ReturnValue { get; }
  }

  [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue , AllowMultiple = true, Inherited = false)]
  [ExcludeFromCodeCoverage]
  internal sealed class NotNullIfNotNullAttribute : Attribute
  {
    public NotNullIfNotNullAttribute(string parameterName) => ParameterName = parameterName;
    public string ParameterName { get; }
  }

  [AttributeUsage(AttributeTargets.Method, Inherited = false)]
  [ExcludeFromCodeCoverage]
  internal sealed class DoesNotReturnAttribute : Attribute { public DoesNotReturnAttribute() { }
  }

  /// <summary>
  /// DoesNotReturnIf(false) on a bool parameter says the method does not return when that argument
  /// is false, as with an assertion.
  /// </summary>
  [AttributeUsage(AttributeTargets.Parameter, Inherited = false)]
  [ExcludeFromCodeCoverage]
  internal sealed class DoesNotReturnIfAttribute : Attribute
  {
    public DoesNotReturnIfAttribute(bool parameterValue) => ParameterValue = parameterValue;
    public bool ParameterValue { get; }
  }

  /// <summary>
  /// Placed on a constructor, it tells callers that the constructor sets every required member, so
  /// object initializers need not set them.
  /// </summary>
  [AttributeUsage(AttributeTargets.Constructor, AllowMultiple = false, Inherited = false)]
  [ExcludeFromCodeCoverage]
  internal sealed class SetsRequiredMembersAttribute : Attribute { public SetsRequiredMembersAttribute() { }
  }

  [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
  [ExcludeFromCodeCoverage]
  internal sealed class UnscopedRefAttribute : Attribute { public UnscopedRefAttribute() { }
  }
}
