/*
 * Computes the tax for a customer order shipped from an origin address. It bundles the order-line
 * utilities, the order, the address and the configured Vertex settings into one parameter. It then
 * runs the v70 pipeline, passes the result to verification and returns its tax amount. The three
 * collaborators are injected once and reused for every call.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Tax;
using Jalnotec.Data.Entities;
using Jalnotec.TaxCalculator.Vertex.Clients.Versions.v70.Pipelines;
using Jalnotec.TaxCalculator.Vertex.Clients.Versions.v70.Pipelines.Parameters;
using Jalnotec.TaxCalculator.Vertex.SystemSettings;

namespace Jalnotec.TaxCalculator.Vertex.Clients.Versions.v70
{
    /// <summary>
    /// Named "V70" so that a version string can select this client through the dependency locator,
    /// as VertexTaxClientFactory does.
    /// </summary>
    [DependencyName("V70")]
    public sealed class VertexTaxClient : IVertexTaxClient, IDependency
    {
        private readonly VertexTaxSettings _mainVertexTaxSettings;
        private readonly IOrderLineUtilities _orderLineUtilities;
        private readonly IVertexPipeline _vertexPipeline;

        public VertexTaxClient(
            VertexTaxSettings vertexTaxSettings,
            IOrderLineUtilities orderLineUtilities,
            IVertexPipeline vertexPipeline)
        {
            _mainVertexTaxSettings = vertexTaxSettings;
            _orderLineUtilities = orderLineUtilities;
            _vertexPipeline = vertexPipeline;
        }

        public decimal CalculateTax(OriginAddress originAddress, CustomerOrder customerOrder)
        {
            var parameter = new CalculateVertexTaxParameter(_orderLineUtilities, originAddress, customerOrder, _mainVertexTaxSettings);
            var result = _vertexPipeline.CalculateVertexTax(parameter);

            Core.Plugins.Pipelines.PipelineHelper.VerifyResults(result);

            return result.TaxAmount;
        }
    }
}
