/*
 * Result with one flag that is true unless a pipe clears it.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.PunchOut.Services.Pipelines.Results
{
    public class CanModifyOrderResult : PipeResultBase
    {
        public bool CanModifyOrder { get; set; } = true;
    }
}
