/*
 * Picks the request's device type from the query string, then the cookie, then user-agent
 * detection, and stores an explicitly set type in a cookie.
 */
namespace Jalnotec.Plugins.Context.Services
{
	using System;
	using Jalnotec.Core.Context;
	using Jalnotec.Core.Context.Services;
	using Jalnotec.Core.Context.Services.Parameters;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
	using Jalnotec.Core.Plugins.Utilities;

	public class DeviceTypeService : IDeviceTypeService, IDependency
	{
		public DeviceTypeService(Lazy<IDeviceTypeProvider> deviceTypeProvider, Lazy<ICookieManager> cookieManager)
		{
			this.CookieManager = cookieManager;
			this.DeviceTypeProvider = deviceTypeProvider;
		}

		protected readonly Lazy<ICookieManager> CookieManager;

		protected readonly Lazy<IDeviceTypeProvider> DeviceTypeProvider;

		public DeviceType GetDeviceType(GetDeviceTypeParameter parameter)
		{
			if (parameter == null)
			{
				throw new ArgumentNullException(nameof(parameter));
			}

			// Because ?? stops at the first non-null string, the user agent is inspected only when
			// both the query and cookie values are absent. Parsing ignores case. A query value
			// that names no member goes straight to Desktop, without trying the cookie.
			if (!Enum.TryParse(parameter.QueryStringDeviceType ?? parameter.CookieDeviceType ?? this.DeviceTypeProvider.Value.UserAgentToDeviceType(parameter.UserAgent).ToString(), true, out DeviceType deviceType))
			{
				deviceType = DeviceType.Desktop;
			}

			return deviceType;
		}

		public void SetDeviceType(DeviceType deviceType)
		{
			// Only the cookie is written, under "SetContextDeviceType" and without the expiry date
			// the currency cookie gets.
			this.CookieManager.Value.Add("SetContextDeviceType", deviceType.ToString());
		}
	}
}
