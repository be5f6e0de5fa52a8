/*
 * Abstract base for pipeline parameters that adds nothing to ParameterBase's property dictionary.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.Core.Plugins.Pipelines
{
    public abstract class PipeParameterBase : ParameterBase
    {
        protected PipeParameterBase()
        {
            
        }
    }
}
