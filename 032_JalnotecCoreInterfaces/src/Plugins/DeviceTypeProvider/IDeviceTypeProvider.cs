/*
 * Maps a user-agent string to a DeviceType. Default (4) is its own member, not the zero value,
 * which is Desktop.
 */
namespace Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider
{
    using Jalnotec.Core.Interfaces.Dependency;

    public enum DeviceType
    {
        Desktop = 0,
        Tablet = 1,
        Phone = 2,
        MobileApp = 3,
        Default = 4
    }

    public interface IDeviceTypeProvider : IDependency
    {
        DeviceType UserAgentToDeviceType(string userAgent);
    }
}
