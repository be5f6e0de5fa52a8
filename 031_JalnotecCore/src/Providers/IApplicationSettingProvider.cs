/*
 * Declares one generic lookup that turns a name into a value of type T.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Providers
{
	public interface IApplicationSettingProvider : IDependency
	{
		T GetOrCreateByName<T>(string name);
	}
}
