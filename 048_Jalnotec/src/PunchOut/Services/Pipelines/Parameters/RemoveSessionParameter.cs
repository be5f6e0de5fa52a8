/*
 * Pipeline input with no fields of its own, used when removing a session.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    public class RemoveSessionParameter : PipeParameterBase { }
}
