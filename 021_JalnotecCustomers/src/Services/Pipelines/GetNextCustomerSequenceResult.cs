/*
 * Pipeline result carrying the next customer sequence as a string.
 */
namespace Jalnotec.Customers.Services.Pipelines
{
    using Jalnotec.Core.Plugins.Pipelines;

    public class GetNextCustomerSequenceResult : PipeResultBase
    {
        public string CustomerSequence { get; set; }
    }
}
