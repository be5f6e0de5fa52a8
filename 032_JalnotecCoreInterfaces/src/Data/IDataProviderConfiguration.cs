/*
 * Settings bundle for a data provider, read through IDataProvider.GetConfiguration and applied
 * with SetConfiguration; CommandTimeout may be null.
 */
namespace Jalnotec.Core.Interfaces.Data
{
    public interface IDataProviderConfiguration
    {
        bool ChangeTrackingEnabled { get; set; }

        bool LazyLoadingEnabled { get; set; }

        bool ProxyCreationEnabled { get; set; }

        bool ValidationEnabled { get; set; }

        int? CommandTimeout { get; set; }
    }
}
