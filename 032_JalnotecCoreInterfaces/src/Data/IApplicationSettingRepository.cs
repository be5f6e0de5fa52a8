namespace Jalnotec.Core.Interfaces.Data
{
    using Jalnotec.Data.Entities;

    /// <summary>
    /// Application settings by name: the global rows (no website) of the SystemSetting table.
    /// </summary>
    public interface IApplicationSettingRepository : IRepository<SystemSetting>
    {
        /// <summary>
        /// The value converted to T; a name that has no row gets an empty one, and T's default.
        /// </summary>
        T GetOrCreateByName<T>(string name);
    }
}
