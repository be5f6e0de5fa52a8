namespace Jalnotec.Core.Interfaces.Data
{
    /// <summary>
    /// A third-party search service's event repository: the core's members, picked by the setting that
    /// names the service.
    /// </summary>
    public interface IThirdPartySearchEventRepository : IEventRepository
    {
    }
}
