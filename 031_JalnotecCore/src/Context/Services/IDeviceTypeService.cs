/*
 * Declares reading a DeviceType from a parameter object, and setting one directly from a
 * DeviceType value rather than a parameter.
 */
using Jalnotec.Core.Context.Services.Parameters;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;

namespace Jalnotec.Core.Context.Services
{
    public interface IDeviceTypeService : IDependency
    {
        DeviceType GetDeviceType(GetDeviceTypeParameter parameter);

        void SetDeviceType(DeviceType deviceType);
    }
}
