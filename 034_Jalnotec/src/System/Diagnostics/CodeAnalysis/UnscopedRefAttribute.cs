namespace System.Diagnostics.CodeAnalysis
{
    /// <summary>
    /// Indicates that a method, property or parameter of ref struct type allows its values to escape its containing ref struct scope.
    /// </summary>
    /// <remarks>
    /// This attribute applies to all ref struct types; without it ref struct values are implicitly scoped.
    /// </remarks>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Parameter, AllowMultiple = false, Inherited = false)]
    [ExcludeFromCodeCoverage]
    internal sealed class UnscopedRefAttribute : Attribute
    {
        /// <summary>
        /// Creates a new instance of the <see cref="T:System.Diagnostics.CodeAnalysis.UnscopedRefAttribute"/>.
        /// </summary>
        public UnscopedRefAttribute()
        {
        }
    }
}
