namespace Jalnotec.Core.Services
{
    /// <summary>
    /// TR is covariant, so a service of a derived result type can stand in for its base.
    /// </summary>
    public interface ISettingsService<out TR> : ISettingsService
        where TR : ResultBase
    {
        TR GetSettings(GetSettingsParameter parameter);
    }
}
