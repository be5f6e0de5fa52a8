/*
 * Contract for computing one decimal tax amount for a customer order shipped from an origin
 * address.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Tax;
using Jalnotec.Data.Entities;

namespace Jalnotec.TaxCalculator.Vertex.Clients
{
    public interface IVertexTaxClient : IDependency
    {
        decimal CalculateTax(OriginAddress originAddress, CustomerOrder customerOrder);
    }
}
