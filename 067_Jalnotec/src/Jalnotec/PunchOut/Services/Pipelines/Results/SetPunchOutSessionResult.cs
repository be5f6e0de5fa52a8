/*
 * Adds nothing to PipeResultBase; SetPunchOutSession only touches the cookie and returns it as
 * received.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.PunchOut.Services.Pipelines.Results
{
    public class SetPunchOutSessionResult : PipeResultBase
    {
    }
}
