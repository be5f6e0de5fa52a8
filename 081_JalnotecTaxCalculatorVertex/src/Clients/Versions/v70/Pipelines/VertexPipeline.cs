/*
 * Runs the v70 tax calculation as a pipeline. The parameter and a new, empty result are handed to
 * the pipe assembly factory, and the result it returns is what VertexTaxClient reads.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.TaxCalculator.Vertex.Clients.Versions.v70.Pipelines.Parameters;
using Jalnotec.TaxCalculator.Vertex.Clients.Versions.v70.Pipelines.Results;

namespace Jalnotec.TaxCalculator.Vertex.Clients.Versions.v70.Pipelines
{
    public sealed class VertexPipeline : IVertexPipeline, IDependency
    {
        private readonly IPipeAssemblyFactory _pipeAssemblyFactory;

        public VertexPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            _pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public CalculateVertexTaxResult CalculateVertexTax(CalculateVertexTaxParameter parameter)
        {
            // A new result object is created for each call, so nothing carries over between
            // calculations.
            return _pipeAssemblyFactory.ExecutePipeline(parameter, new CalculateVertexTaxResult());
        }
    }
}
