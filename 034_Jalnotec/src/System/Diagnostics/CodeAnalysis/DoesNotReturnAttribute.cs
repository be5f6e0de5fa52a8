namespace System.Diagnostics.CodeAnalysis
{
    /// <summary>Specifies that a method that never returns.</summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    [ExcludeFromCodeCoverage]
    internal sealed class DoesNotReturnAttribute : Attribute
    {
        /// <summary>Initializes a new instance of the <see cref="T:System.Diagnostics.CodeAnalysis.DoesNotReturnAttribute" /> class.</summary>
        public DoesNotReturnAttribute()
        {
        }
    }
}
