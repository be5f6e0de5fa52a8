/*
 * Declares one send operation; unlike the other Vmi service contracts it has no
 * DependencyInterceptable attribute.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Catalog.Services
{
    public interface IVmiBinPdfService : IDependency
    {
        SendVmiBinPdfResult SendVmiBinPdf(SendVmiBinPdfParameter parameter);
    }
}
