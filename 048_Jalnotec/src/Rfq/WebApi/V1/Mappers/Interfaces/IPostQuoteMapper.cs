/*
 * Binds the web API mapper to new quotes: a QuoteParameter becomes an AddQuoteParameter, and the
 * AddQuoteResult is returned as a QuoteModel.
 */
namespace Jalnotec.Rfq.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.Services;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Rfq.Services.Parameters;
    using Jalnotec.Rfq.Services.Results;
    using Jalnotec.Rfq.WebApi.V1.ApiModels;

    public interface IPostQuoteMapper : IWebApiMapper<QuoteParameter, AddQuoteParameter, AddQuoteResult, QuoteModel>
    {
    }
}
