/*
 * Pipe input that supplies the session whose mode decides whether an order may be modified.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public class CanModifyOrderParameter : PipeParameterBase
    {
        public PunchOutSession PunchOutSession { get; set; }
    }
}
