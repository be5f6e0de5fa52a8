namespace Jalnotec.Core.Services
{
    /// <summary>
    /// Marks a service that serves settings; the registrar registers every one under this type,
    /// so all of them can be listed, and each is read through ISettingsService&lt;TR&gt;.
    /// </summary>
    public interface ISettingsService
    {
    }

    /// <summary>
    /// TR is covariant, so a service of a derived result type can stand in for its base.
    /// </summary>
    public interface ISettingsService<out TR> : ISettingsService
        where TR : ResultBase
    {
        TR GetSettings(GetSettingsParameter parameter);
    }
}
