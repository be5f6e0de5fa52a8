/*
 * Empty API query parameter, which the profile maps to GetJobQuoteCollectionParameter.
 */
using Jalnotec.Core.WebApi;

namespace Jalnotec.JobQuote.WebApi.V1.ApiModels
{
    public class JobQuoteCollectionParameter : BaseParameter
    {
    }
}
