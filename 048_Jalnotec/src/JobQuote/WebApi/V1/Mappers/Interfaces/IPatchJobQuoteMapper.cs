/*
 * Binds the web API mapper to job quote updates: a posted JobQuoteModel becomes an
 * UpdateJobQuoteParameter, and the update result is returned as a JobQuoteModel.
 */
namespace Jalnotec.JobQuote.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.JobQuote.Services.Parameters;
    using Jalnotec.JobQuote.Services.Results;
    using Jalnotec.JobQuote.WebApi.V1.ApiModels;

    public interface IPatchJobQuoteMapper : IWebApiMapper<JobQuoteModel, UpdateJobQuoteParameter, UpdateJobQuoteResult, JobQuoteModel>
    {
    }
}
