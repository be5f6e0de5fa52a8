/*
 * Pipeline result base that adds an ExitPipeline flag, false when constructed.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.Core.Plugins.Pipelines
{
    public abstract class PipeResultBase : ResultBase
    {
        protected PipeResultBase()
        {
            this.ExitPipeline = false;
        }

        public bool ExitPipeline { get; set; }
    }
}
