/*
 * Builds system-setting cache keys from a string and exposes Reset.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Interfaces.Plugins.SystemSetting
{
    public interface ISystemSettingsCacheKeyProvider : IDependency
    {
        string BuildKey(string s);

        void Reset();
    }
}
