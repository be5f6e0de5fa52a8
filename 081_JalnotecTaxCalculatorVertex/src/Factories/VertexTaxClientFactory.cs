/*
 * Hands out Vertex tax clients by version. The version string is passed as the name to the
 * dependency locator, which returns the IVertexTaxClient registered under it, such as
 * VertexTaxClient under "V70".
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Common.Dependencies;
using Jalnotec.TaxCalculator.Vertex.Clients;

namespace Jalnotec.TaxCalculator.Vertex.Factories
{
    public sealed class VertexTaxClientFactory : IVertexTaxClientFactory, IDependency
    {
        private readonly IDependencyLocator _dependencyLocator;

        public VertexTaxClientFactory(IDependencyLocator dependencyLocator)
        {
            _dependencyLocator = dependencyLocator;
        }

        public IVertexTaxClient GetVertexTaxClient(string version)
        {
            return _dependencyLocator.GetInstance<IVertexTaxClient>(version);
        }
    }
}
