/*
 * Output of the v70 tax pipeline: holds the built Vertex request envelope, a proxy for the
 * CalculateTax70 service, and a tax amount.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.TaxCalculator.Vertex.VertexCalculateTax70;

namespace Jalnotec.TaxCalculator.Vertex.Clients.Versions.v70.Pipelines.Results
{
    public sealed class CalculateVertexTaxResult : PipeResultBase
    {
        public VertexEnvelope VertexEnvelope { get; set; }

        public CalculateTaxWS70 VertexTaxProxyClient { get; set; }

        public decimal TaxAmount { get; set; }
    }
}
