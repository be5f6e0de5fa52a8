/*
 * Lets the compiler run a marked static method once, before other code in the module runs.
 */
namespace System.Runtime.CompilerServices
{
   [AttributeUsage(AttributeTargets.Method, Inherited = false)]
   [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
   internal sealed class ModuleInitializerAttribute : Attribute
   {
      public ModuleInitializerAttribute() { }
   }
}
