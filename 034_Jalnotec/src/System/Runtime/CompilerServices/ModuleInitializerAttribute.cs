using System.Diagnostics.CodeAnalysis;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Used to indicate to the compiler that a method should be called in its containing module's initializer.
    /// </summary>
    /// <remarks>
    /// When one or more valid methods are annotated with this attribute, the compiler will emit a module initializer which calls each of the annotated methods.
    ///  Because the module initializer is invoked before any other user-defined code in the module there are several restrictions on a method annotated with ModuleInitializer:
    ///  1. The method must be `static`.
    ///  2. The method must be a method defined in a class or struct, generic types are not supported.
    ///  3. The method must take no arguments.
    ///  4. The method must return `void`.
    ///  5. The method must be accessible from the module. The method must be `public` or `internal` and all containing types must also be `public` or `internal`.
    ///  6. The method must not be annotated with any other attributes.
    /// </remarks>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    [ExcludeFromCodeCoverage]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
        
    }
}
