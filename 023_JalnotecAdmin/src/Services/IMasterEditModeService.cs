/*
 * Switches master edit mode on or off and reports its current state.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Admin.Services
{
    public interface IMasterEditModeService : IDependency
    {
        void Enable();

        void Disable();

        bool IsEnabled();
    }
}
