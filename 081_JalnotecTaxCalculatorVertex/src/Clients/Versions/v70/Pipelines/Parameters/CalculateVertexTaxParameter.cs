/*
 * Carries the inputs of the v70 tax pipeline: the order, the seller's origin address, order line
 * utilities and Vertex settings, all set by the constructor and kept in settable properties.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.TaxCalculator.Vertex.SystemSettings;

namespace Jalnotec.TaxCalculator.Vertex.Clients.Versions.v70.Pipelines.Parameters
{
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Tax;

    public sealed class CalculateVertexTaxParameter : PipeParameterBase
    {
        public CalculateVertexTaxParameter(IOrderLineUtilities orderLineUtilities, OriginAddress originAddress, CustomerOrder customerOrder, VertexTaxSettings vertexTaxSettings)
        {
            this.CustomerOrder = customerOrder;
            this.OriginAddress = originAddress;
            this.OrderLineUtilities = orderLineUtilities;
            this.VertexTaxSettings = vertexTaxSettings;
        }

        public CustomerOrder CustomerOrder { get; set; }

        public OriginAddress OriginAddress { get; set; }

        /// <summary>
        /// Supplied per call rather than injected into pipes; CreateVertexTaxRequest copies it into
        /// its own field before it filters order lines.
        /// </summary>
        public IOrderLineUtilities OrderLineUtilities { get; set; }

        public VertexTaxSettings VertexTaxSettings { get; set; }
    }
}
