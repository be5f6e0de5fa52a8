using System;
using System.ServiceModel;

using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.TaxCalculator.Vertex.VertexCalculateTax70;
using Jalnotec.TaxCalculator.Vertex.Clients.Versions.v70.Pipelines.Parameters;
using Jalnotec.TaxCalculator.Vertex.Clients.Versions.v70.Pipelines.Results;

namespace Jalnotec.TaxCalculator.Vertex.Clients.Versions.v70.Pipelines.Pipes.CalculateVertexTax
{
    /// <summary>
    /// Sends the envelope that CreateVertexTaxRequest built to the service at app setting
    /// VertexTaxServiceUrl, and takes the quotation's total tax as the result's TaxAmount, which
    /// VertexTaxClient returns (no pipe sent the request or set the amount).
    /// </summary>
    public sealed class CallVertexTaxService : IPipe<CalculateVertexTaxParameter, CalculateVertexTaxResult>, IMultiInstanceDependency
    {
        public int Order => 200;

        public CalculateVertexTaxResult Execute(IUnitOfWork unitOfWork, CalculateVertexTaxParameter parameter, CalculateVertexTaxResult result)
        {
            var address = new Uri(AppSettingProvider.Current["VertexTaxServiceUrl"]);
            var binding = new BasicHttpBinding(address.Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
            result.VertexTaxProxyClient = new CalculateTaxWS70Client(binding, new EndpointAddress(address));

            var response = result.VertexTaxProxyClient.calculateTax70Async(new calculateTaxRequest(result.VertexEnvelope)).GetAwaiter().GetResult();
            var quotation = response.VertexEnvelope?.Item as QuotationResponseType
                ?? throw new InvalidOperationException("The Vertex service answered no quotation.");
            result.TaxAmount = quotation.TotalTax;

            return result;
        }
    }
}
