/*
 * Carries the CanModifyOrder flag, which starts as true until a pipe clears it.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.PunchOut.Services.Pipelines.Results
{
    public class CanModifyOrderResult : PipeResultBase
    {
        public bool CanModifyOrder { get; set; } = true;
    }
}
