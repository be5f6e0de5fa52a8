namespace Jalnotec.Invoice.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Invoice.WebApi.V1.ApiModels;
    using Jalnotec.Invoice.Services.Parameters;
    using Jalnotec.Invoice.Services.Results;

    /// <summary>
    /// Maps the GetInvoice API's request to its service parameter and the service result to the API model.
    /// </summary>
    public interface IGetInvoiceMapper : IWebApiMapper<string, GetInvoiceParameter, GetInvoiceResult, InvoiceModel>
    {
    }
}
