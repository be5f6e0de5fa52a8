/*
 * Contract for a tax pipeline that takes the order, origin address, utilities and Vertex settings
 * as one parameter object and returns a tax result.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.TaxCalculator.Vertex.Clients.Versions.v70.Pipelines.Parameters;
using Jalnotec.TaxCalculator.Vertex.Clients.Versions.v70.Pipelines.Results;

namespace Jalnotec.TaxCalculator.Vertex.Clients.Versions.v70.Pipelines
{
    public interface IVertexPipeline : IDependency
    {
        CalculateVertexTaxResult CalculateVertexTax(CalculateVertexTaxParameter parameter);
    }
}
