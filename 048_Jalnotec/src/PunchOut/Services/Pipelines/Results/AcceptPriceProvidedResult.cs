/*
 * Result holding one flag, AcceptPriceProvided, false by default.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.PunchOut.Services.Pipelines.Results
{
    public class AcceptPriceProvidedResult : PipeResultBase
    {
        public bool AcceptPriceProvided { get; set; }
    }
}
