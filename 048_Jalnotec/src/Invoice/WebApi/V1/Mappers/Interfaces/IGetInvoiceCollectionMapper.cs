namespace Jalnotec.Invoice.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Invoice.Services.Parameters;
    using Jalnotec.Invoice.Services.Results;
    using Jalnotec.Invoice.WebApi.V1.ApiModels;

    /// <summary>
    /// Maps the GetInvoiceCollection API's request to its service parameter and the service result to the API model.
    /// </summary>
    public interface IGetInvoiceCollectionMapper : IWebApiMapper<InvoiceCollectionParameter, GetInvoiceCollectionParameter, GetInvoiceCollectionResult, InvoiceCollectionModel>
    {
    }
}
