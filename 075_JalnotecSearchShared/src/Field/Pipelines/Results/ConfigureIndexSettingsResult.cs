namespace Jalnotec.Search.Shared.Field.Pipelines.Results
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.Shared.Model;

    /// <summary>
    /// Defines the <see cref="ConfigureIndexSettingsResult" />.
    /// </summary>
    public class ConfigureIndexSettingsResult : PipeResultBase
    {
        /// <summary>
        /// Gets the CreateIndexDescriptor.
        /// </summary>
        public CreateSearchIndexDescriptor CreateIndexDescriptor { get; internal set; } = new CreateSearchIndexDescriptor();
    }
}
