/*
 * Lists the types in an assembly without letting a load failure escape. If full loading fails it
 * falls back to the exported types. Only when both fail does it log a warning and return an empty
 * list.
 */
namespace Jalnotec.Core.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using Jalnotec.Core.BootStrapper;

    internal static class AssemblyExtensions
    {
        [SuppressMessage("ReSharper", "PossibleNullReferenceException")]
        [SuppressMessage("ReSharper", "RedundantSuppressNullableWarningExpression")]
        internal static IReadOnlyCollection<Type> TryGetTypesFromAssembly(
            this Assembly assembly,
            MessageLogger? messageLogger = null)
        {
            try
            {
                return assembly.GetTypesWithLoaderExceptions();
            }
            catch (Exception exception)
            {
                try
                {
                    // The inner failure is swallowed. The original exception is the one logged.
                    return assembly.GetExportedTypes();
                }
                catch
                {
                }

                messageLogger?.Invoke("WARN", $"Error loading {assembly} Exception {exception}");
            }

            return Array.Empty<Type>();
        }
    }
}
