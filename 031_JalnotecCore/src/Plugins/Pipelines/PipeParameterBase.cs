/*
 * Empty abstract base that places pipeline parameters under ParameterBase without adding members.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.Core.Plugins.Pipelines
{
    public abstract class PipeParameterBase : ParameterBase
    {
    }
}
