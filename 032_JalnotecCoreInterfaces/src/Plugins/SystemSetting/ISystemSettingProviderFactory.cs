/*
 * Hands out ISystemSettingProvider instances through GetProvider and GetNewProvider.
 */
namespace Jalnotec.Core.Interfaces.Plugins.SystemSetting
{
    public interface ISystemSettingProviderFactory
    {
        ISystemSettingProvider GetProvider();

        ISystemSettingProvider GetNewProvider();
    }
}
