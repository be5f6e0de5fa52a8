/*
 * Adds nothing to PipeResultBase; both remove-session pipes return it unchanged.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.PunchOut.Services.Pipelines.Results
{
    public class RemoveSessionResult : PipeResultBase
    {
    }
}
