/*
 * At startup, encrypts the stored system settings whose settings-group properties carry
 * SettingsFieldAttribute with IsEncrypted set. Each matching row is renamed with an "_enc" suffix
 * and its value is AES-encrypted. If an encrypted row of that name already exists for the same
 * website, the plain row is deleted instead. One Save commits all changes, and the settings cache
 * is cleared if any row matched. Renamed rows no longer match the plain names, so a later run
 * finds nothing left to do.
 */
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Owin;
using System.Linq;
using System.Web.Http;

namespace Jalnotec.Core.BootStrapper
{
    [BootStrapperOrder(100)]
    public class EncryptSettingsStartupTask : IStartupTask
    {
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IDependencyLocator DependencyLocator;
        protected readonly ISystemSettingProvider SystemSettingProvider;

        public EncryptSettingsStartupTask(IUnitOfWorkFactory unitOfWorkFactory, IDependencyLocator dependencyLocator, ISystemSettingProvider systemSettingProvider)
        {
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.DependencyLocator = dependencyLocator;
            this.SystemSettingProvider = systemSettingProvider;
        }       

        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            // Builds each plain row name from the group type and the property name. For example,
            // type CartSettings with property ApiKey gives "Cart_ApiKey"; Replace drops every
            // "Settings" in the type name. The attribute must be exactly SettingsFieldAttribute,
            // not a subclass.
            var allSettings = this.DependencyLocator.GetAllInstances<ISettingsGroup>()
                .SelectMany(o => o
                    .GetType()
                    .GetProperties()
                    .Where(p => p.GetCustomAttributes(true).FirstOrDefault(a => a.GetType() == typeof(SettingsFieldAttribute)) is SettingsFieldAttribute field && field.IsEncrypted)
                    .Select(p => o.GetType().Name.Replace("Settings", string.Empty) + "_" + p.Name));

            var systemSettings = this.UnitOfWork.GetRepository<Jalnotec.Data.Entities.SystemSetting>();
            var settingsToEncrypt = systemSettings.GetTable().WhereContains(o => o.Name, allSettings).ToList();
            foreach (var potentiallyUnencryptedSetting in settingsToEncrypt)
            {
                var encryptedSettingName = potentiallyUnencryptedSetting.Name + "_enc";
                // Checked per website: an existing encrypted row wins, and the plain duplicate is
                // removed rather than encrypted a second time.
                if (systemSettings.GetTable().Any(o => o.Name == encryptedSettingName && o.WebsiteId == potentiallyUnencryptedSetting.WebsiteId))
                {
                    systemSettings.Delete(potentiallyUnencryptedSetting);
                    continue;
                }

                potentiallyUnencryptedSetting.Name = encryptedSettingName;
                potentiallyUnencryptedSetting.Value = EncryptionHelper.EncryptAes(potentiallyUnencryptedSetting.Value);
            }

            this.UnitOfWork.Save();

            if (settingsToEncrypt.Any())
            {
                this.SystemSettingProvider.ClearCache();
            }
        }
    }
}
