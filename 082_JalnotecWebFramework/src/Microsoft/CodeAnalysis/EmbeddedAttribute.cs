#if !ROSLYN
// ReSharper disable once CheckNamespace

namespace Microsoft.CodeAnalysis
{
    using System;

    /// <summary>
    /// Marker attribute kept internal to this assembly so the compiler can tag its own generated
    /// types.
    /// </summary>
    internal sealed class EmbeddedAttribute : Attribute
    {
    }
}

#endif
