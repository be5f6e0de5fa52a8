/*
 * Debug-mode flag contract, marked obsolete; its attribute message points callers to
 * IHostEnvironment.IsDevelopment.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Providers
{
    [Obsolete("Use IHostEnvironment.IsDevelopment() instead to prepare for net7+")]
    public interface IDebugModeProvider : IDependency, ISingletonLifetime
    {
        bool IsDebugEnabled { get; }
    }
}
