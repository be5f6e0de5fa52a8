namespace System.Runtime.CompilerServices
{
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// Polyfill attribute which indicates that the attributed type is an interpolated string handler.
	/// </summary>
	[ExcludeFromCodeCoverage]
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
	internal sealed class InterpolatedStringHandlerAttribute : Attribute
	{
	}

	/// <summary>
	/// Polyfill attribute which indicates that a method will be called when its containing module is loaded.
	/// </summary>
	[ExcludeFromCodeCoverage]
	[AttributeUsage(AttributeTargets.Method, Inherited = false)]
	internal sealed class ModuleInitializerAttribute : Attribute
	{
	}

	/// <summary>
	/// Polyfill attribute which indicates a given member must be initialized by an object initializer.
	/// </summary>
	[ExcludeFromCodeCoverage]
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
	internal sealed class RequiredMemberAttribute : Attribute
	{
	}

	/// <summary>
	/// Polyfill attribute which indicates that a parameter must be passed by location.
	/// </summary>
	[ExcludeFromCodeCoverage]
	[AttributeUsage(AttributeTargets.Parameter, Inherited = false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal sealed class RequiresLocationAttribute : Attribute
	{
	}
}
