/*
 * Adds nothing to PipeResultBase; a SetPunchOutSession run returns only base state.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.PunchOut.Services.Pipelines.Results
{
    public class SetPunchOutSessionResult : PipeResultBase
    {
    }
}
