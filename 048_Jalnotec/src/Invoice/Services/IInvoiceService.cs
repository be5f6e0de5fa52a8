/*
 * Declares invoice list and single lookups as parameter-to-result calls, plus settings access
 * inherited from ISettingsService and typed to GetInvoiceSettingsResult.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Invoice.Services.Parameters;
using Jalnotec.Invoice.Services.Results;

namespace Jalnotec.Invoice.Services
{
    [DependencyInterceptable]
    public interface IInvoiceService : IDependency, ISettingsService<GetInvoiceSettingsResult>
    {
        GetInvoiceCollectionResult GetInvoiceCollection(GetInvoiceCollectionParameter parameter);

        GetInvoiceResult GetInvoice(GetInvoiceParameter parameter);
    }
}
