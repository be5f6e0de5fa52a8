namespace Jalnotec.Search.Shared.Field.Pipelines
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.Shared.Field.Pipelines.Parameters;
    using Jalnotec.Search.Shared.Field.Pipelines.Results;

    /// <summary>
    /// Defines the <see cref="IndexBuilderPipeline" />.
    /// </summary>
    public sealed class IndexBuilderPipeline : ISearchIndexBuilderPipeline, ISingletonLifetime
    {
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="IndexBuilderPipeline"/> class.
        /// </summary>
        public IndexBuilderPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        /// <summary>
        /// The ConfigureIndexSettings.
        /// </summary>
        /// <param name="parameter">The parameter<see cref="ConfigureIndexSettingsParameter"/>.</param>
        /// <returns>The <see cref="ConfigureIndexSettingsResult"/>.</returns>
        public ConfigureIndexSettingsResult ConfigureIndexSettings(ConfigureIndexSettingsParameter parameter)
        {
            // Each call starts from a new result, so fields from an earlier build never carry
            // over.
            return this.pipeAssemblyFactory.ExecutePipeline(
                parameter,
                new ConfigureIndexSettingsResult());
        }
    }
}
