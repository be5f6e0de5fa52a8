/*
 * Empty parameter type; it carries only what ParameterBase holds.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.JobQuote.Services.Parameters
{
    public class GetJobQuoteCollectionParameter : ParameterBase
    {
        
    }
}
