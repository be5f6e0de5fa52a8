/*
 * Carries one flag, AcceptPriceProvided, which is false unless a pipe sets it.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.PunchOut.Services.Pipelines.Results
{
    public class AcceptPriceProvidedResult : PipeResultBase
    {
        public bool AcceptPriceProvided { get; set; }
    }
}
