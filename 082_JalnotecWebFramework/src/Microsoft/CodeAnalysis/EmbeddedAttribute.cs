#if !ROSLYN
// ReSharper disable once CheckNamespace

namespace Microsoft.CodeAnalysis
{
    using System;

    internal sealed class EmbeddedAttribute : Attribute
    {
    }
}

#endif
