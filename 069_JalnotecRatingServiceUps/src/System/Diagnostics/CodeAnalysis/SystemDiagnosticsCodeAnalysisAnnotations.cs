namespace System.Diagnostics.CodeAnalysis
{
	/// <summary>
	/// Polyfill attribute indicating that the specified value is allowed to
	/// have the null value, regardless of the nullability consistent with
	/// its data type
	/// </summary>
	[ExcludeFromCodeCoverage]
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.Property, Inherited = false)]
	internal sealed class AllowNullAttribute : Attribute
	{
	}

	/// <summary>
	/// Polyfill attribute indicating that the specified value is disallowed
	/// from having the null value, regardless of the nullability consistent
	/// with its data type
	/// </summary>
	[ExcludeFromCodeCoverage]
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.Property, Inherited = false)]
	internal sealed class DisallowNullAttribute : Attribute
	{
	}

	/// <summary>
	/// Polyfill attribute indicating that the specified method will
	/// never return a value to its caller
	/// </summary>
	[ExcludeFromCodeCoverage]
	[AttributeUsage(AttributeTargets.Method, Inherited = false)]
	internal sealed class DoesNotReturnAttribute : Attribute
	{
	}

	/// <summary>
	/// Polyfill attribute indicating that the specified method won't return
	/// to its caller if the specified input parameter has the given value
	/// </summary>
	[ExcludeFromCodeCoverage]
	[AttributeUsage(AttributeTargets.Parameter, Inherited = false)]
	internal sealed class DoesNotReturnIfAttribute : Attribute
	{
		/// <summary>
		/// The compiler reads this value when analysing nullability; the runtime never inspects it.
		/// </summary>
		public DoesNotReturnIfAttribute(bool parameterValue)
		{
			// Flow analysis treats the method as not returning when the attributed bool argument
			// equals this value.
			ParameterValue = parameterValue;
		}

		public bool ParameterValue { get; }
	}

	/// <summary>
	/// Polyfill attribute indicating that the specified value might
	/// have a null value, regardless of the nullability consistent
	/// with its data type
	/// </summary>
	[ExcludeFromCodeCoverage]
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue, Inherited = false)]
	internal sealed class MaybeNullAttribute : Attribute
	{
	}

	/// <summary>
	/// Polyfill attribute indicating that the specified value might
	/// have a null value when the method returns a given value, regardless of
	/// the nullability consistent with its data type
	/// </summary>
	[ExcludeFromCodeCoverage]
	[AttributeUsage(AttributeTargets.Parameter, Inherited = false)]
	internal sealed class MaybeNullWhenAttribute : Attribute
	{
		/// <summary>
		/// Names the return value for which the out or ref argument may be null after the call.
		/// </summary>
		public MaybeNullWhenAttribute(bool returnValue)
		{
			ReturnValue = returnValue;
		}

		/// <summary>
		/// Read only by the compiler's nullability analysis; changing it has no runtime effect.
		/// </summary>
		public bool ReturnValue { get; }
	}

	/// <summary>
	/// Polyfill attribute indicated that the specified value will not
	/// have a null value, regardless of the nullability consistent with
	/// its data type
	/// </summary>
	[ExcludeFromCodeCoverage]
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue, Inherited = false)]
	internal sealed class NotNullAttribute : Attribute
	{
	}

	/// <summary>
	/// Polyfill attribute indicating that the specified value will not
	/// have a null value if the specified input parameter does not have
	/// a null value.
	/// </summary>
	[ExcludeFromCodeCoverage]
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue, AllowMultiple = true, Inherited = false)]
	internal sealed class NotNullIfNotNullAttribute : Attribute
	{
		/// <summary>
		/// Pass the other parameter's name, normally via nameof, so a rename keeps the link intact.
		/// </summary>
		public NotNullIfNotNullAttribute(string parameterName)
		{
			ParameterName = parameterName;
		}

		/// <summary>
		/// The attribute allows multiple uses, so a result can be tied to several parameters, each
		/// with its own instance.
		/// </summary>
		public string ParameterName { get; }
	}

	/// <summary>
	/// Polyfill attribute indicating that the specified value will not
	/// have a null value when the method returns a specific value, regardless of the
	/// nullability consistent with its data type
	/// </summary>
	[ExcludeFromCodeCoverage]
	[AttributeUsage(AttributeTargets.Parameter, Inherited = false)]
	internal sealed class NotNullWhenAttribute : Attribute
	{
		/// <summary>
		/// With true, a call such as TryGet(out x) returning true tells the compiler x is not null.
		/// </summary>
		public NotNullWhenAttribute(bool returnValue)
		{
			ReturnValue = returnValue;
		}

		/// <summary>
		/// Only the compiler consumes this property; it is stored solely so the attribute carries
		/// its argument.
		/// </summary>
		public bool ReturnValue { get; }
	}

	/// <summary>
	/// Polyfill attribute indicating that the instance constructor sets all required members for the current type, and callers
	/// do not need to set any required members themselves.
	/// </summary>
	[ExcludeFromCodeCoverage]
	[AttributeUsage(AttributeTargets.Constructor, AllowMultiple = false, Inherited = false)]
	internal sealed class SetsRequiredMembersAttribute : Attribute
	{
	}

	/// <summary>
	/// Polyfill attribute indicating that a reference is not scoped and may escape.
	/// </summary>
	[ExcludeFromCodeCoverage]
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Parameter, AllowMultiple = false, Inherited = false)]
	internal sealed class UnscopedRefAttribute : Attribute
	{
	}
}
