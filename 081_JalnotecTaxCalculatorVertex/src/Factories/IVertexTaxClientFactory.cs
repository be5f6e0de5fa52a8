/*
 * Declares the known client versions, only V70, and a factory that returns an IVertexTaxClient for
 * a version string.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.TaxCalculator.Vertex.Factories
{
    using Jalnotec.Core.Plugins.Tax;
    using Jalnotec.TaxCalculator.Vertex.Clients;

    public enum VertexTaxClientVersion { V70 = 0 }

    public interface IVertexTaxClientFactory : IDependency
    {
        IVertexTaxClient GetVertexTaxClient(string version);
    }
}
