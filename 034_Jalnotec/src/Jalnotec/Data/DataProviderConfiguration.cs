/*
 * Holds the options for a data provider: change tracking, lazy loading, proxy creation, validation
 * and an optional command timeout. A second constructor copies all five options from any other
 * IDataProviderConfiguration.
 */
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data
{
    public class DataProviderConfiguration : IDataProviderConfiguration
    {
        public DataProviderConfiguration()
        {
        }

        /// <summary>
        /// A null source is ignored, so every flag stays false and CommandTimeout stays null, the
        /// same as the parameterless constructor.
        /// </summary>
        public DataProviderConfiguration(IDataProviderConfiguration dataProviderConfiguration)
        {
            if (dataProviderConfiguration == null)
            {
                return;
            }

            this.ChangeTrackingEnabled = dataProviderConfiguration.ChangeTrackingEnabled;
            this.LazyLoadingEnabled = dataProviderConfiguration.LazyLoadingEnabled;
            this.ProxyCreationEnabled = dataProviderConfiguration.ProxyCreationEnabled;
            this.ValidationEnabled = dataProviderConfiguration.ValidationEnabled;
            this.CommandTimeout = dataProviderConfiguration.CommandTimeout;
        }

        public bool ProxyCreationEnabled { get; set; }

        public bool ChangeTrackingEnabled { get; set; }

        public bool LazyLoadingEnabled { get; set; }

        public bool ValidationEnabled { get; set; }

        /// <summary>
        /// Null when no timeout has been given.
        /// </summary>
        public int? CommandTimeout { get; set; }
    }
}
