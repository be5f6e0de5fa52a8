/*
 * Input for CreateGetVmiCountResult, wrapping the VmiCount passed to the constructor.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Parameters
{
    public class CreateGetVmiCountResultParameter : PipeParameterBase
    {
        public CreateGetVmiCountResultParameter(VmiCount vmiCount)
        {
            this.VmiCount = vmiCount;
        }

        public VmiCount VmiCount { get; set; }
    }
}
