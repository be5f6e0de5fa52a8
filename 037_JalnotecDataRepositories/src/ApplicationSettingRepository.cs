/*
 * Reads a global setting by name and returns its value converted to the requested type. If the row
 * is missing, it first inserts and saves an empty one.
 */
using System.Linq;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories
{
    public class ApplicationSettingRepository : Repository<SystemSetting>, IApplicationSettingRepository
    {
        public T GetOrCreateByName<T>(string name)
        {
            // Only the row with no WebsiteId counts, so website-specific rows with the same name
            // are never returned here.
            var setting = this.GetTable().FirstOrDefault(o => o.Name == name && o.WebsiteId == null);
            if (setting == null)
            {
                // Saved at once, as the other get-or-create repositories do.
                setting = new SystemSetting { Name = name };
                this.Insert(setting);
                this.DataProvider.Save();
            }

            // If conversion fails, the caller gets default(T), for example 0 for int or null for
            // string.
            return ObjectHelper.TryConvertValue(setting.Value, out T value) ? value : default(T);
        }
    }
}
