namespace Jalnotec.Core.Pipelines.GetResourceUris
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Pipelines.GetResourceUris.Parameters;
    using Jalnotec.Core.Pipelines.GetResourceUris.Results;
    using Jalnotec.Core.Plugins.Pipelines;

    using IPipeAssemblyFactory = Jalnotec.Core.Plugins.Pipelines.IPipeAssemblyFactory;

    /// <summary>
    /// The default implementation of the <see cref="IGetResourceUrisPipeline" /> interface.
    /// </summary>
    public sealed class GetResourceUrisPipeline : IGetResourceUrisPipeline, ISingletonLifetime
    {
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;

        public GetResourceUrisPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        /// <summary>
        /// This method use to get the uris for related resources.
        /// </summary>
        /// <param name="parameter">An instance of the GetResourceUriParameter.</param>
        /// <returns>An instance of the GetResourceUriResult.</returns>
        public GetResourceUriResult GetResourceUri(GetResourceUriParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new GetResourceUriResult());
        }


        /// <summary>
        /// This method use to get the uris for related collection of resources.
        /// </summary>
        /// <param name="parameter">An instance of the GetResourceCollectionUriParameter.</param>
        /// <returns>An instance of the GetResourceCollectionUriResult.</returns>
        public GetResourceCollectionUriResult GetResourceCollectionUri(GetResourceCollectionUriParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new GetResourceCollectionUriResult());
        }
    }
}
