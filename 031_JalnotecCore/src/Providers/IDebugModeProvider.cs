/*
 * Reports, through one read-only flag, whether debug mode is enabled.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Providers
{
    public interface IDebugModeProvider : IDependency
    {
        bool IsDebugEnabled { get; }
    }
}
