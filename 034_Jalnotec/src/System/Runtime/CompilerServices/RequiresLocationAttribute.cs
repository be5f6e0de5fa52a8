using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Method's ref or in parameters may target locations outside method scope.
    /// </summary>
    /// <remarks>
    /// This attribute only applies to methods, delegates, lambdas and function pointers which have ref or in parameters.
    /// ref parameters without the attribute are assumed to refer to memory with lifetime longer that the containing method.
    /// </remarks>
    [AttributeUsage(AttributeTargets.Parameter, Inherited = false)]
    [ExcludeFromCodeCoverage]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed class RequiresLocationAttribute : Attribute
    {
        /// <summary>
        /// Creates a new instance of the <see cref="T:System.Runtime.CompilerServices.RequiresLocationAttribute"/>.
        /// </summary>
        public RequiresLocationAttribute()
        {
        }
    }
}
