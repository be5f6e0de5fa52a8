/*
 * Exposes the base class's cache-key logic through the system-settings interface: key building and
 * reset are passed to AbstractCacheKeyProvider, which also receives this class's own suffix name.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Core.Providers;

namespace Jalnotec.Core.SystemSetting
{
    public class SystemSettingsCacheKeyProvider : AbstractCacheKeyProvider, ISystemSettingsCacheKeyProvider, IDependency
    {
        public SystemSettingsCacheKeyProvider(
          IUnitOfWorkFactory unitOfWorkFactory,
          IEntityCacheManager entityCacheManager,
          IConnectionStringProvider connectionStringProvider)
      : base(unitOfWorkFactory, entityCacheManager, connectionStringProvider)
        {
        }

        /// <summary>
        /// Fixed value returned for the suffix name the base class declares.
        /// </summary>
        protected override string CacheKeySuffixName => "SystemSettingsCacheKeyProvider";

        /// <summary>
        /// These explicit implementations are reached through an ISystemSettingsCacheKeyProvider
        /// reference and pass their work unchanged to the base methods.
        /// </summary>
        string ISystemSettingsCacheKeyProvider.BuildKey(string s)
        {
            return base.BuildKey(s);
        }

        void ISystemSettingsCacheKeyProvider.Reset()
        {
            base.Reset();
        }
    }
}
