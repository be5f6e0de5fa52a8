/*
 * Serves typed application settings by name, passing each GetOrCreateByName call to a repository
 * taken once, at construction, from the unit of work the factory returns.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Providers
{
	public class ApplicationSettingProvider : IApplicationSettingProvider, IDependency
	{
		protected readonly IApplicationSettingRepository ApplicationSettingRepository;

		public ApplicationSettingProvider(IUnitOfWorkFactory unitOfWorkFactory)
		{
			this.ApplicationSettingRepository = unitOfWorkFactory.GetUnitOfWork().GetTypedRepository<IApplicationSettingRepository>();
		}

		public T GetOrCreateByName<T>(string name)
		{
			return this.ApplicationSettingRepository.GetOrCreateByName<T>(name);
		}
	}
}
