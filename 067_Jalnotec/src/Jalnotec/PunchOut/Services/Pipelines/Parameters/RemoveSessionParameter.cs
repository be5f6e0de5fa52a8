/*
 * Empty pipe input for removing the current session; the pipes need no values from it.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    using Jalnotec.Core.Plugins.Pipelines;

    public class RemoveSessionParameter : PipeParameterBase
    {
    }
}
