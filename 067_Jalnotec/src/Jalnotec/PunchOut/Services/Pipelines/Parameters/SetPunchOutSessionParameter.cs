/*
 * Pipe input that carries the session to be set as current.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public class SetPunchOutSessionParameter : PipeParameterBase
    {
        public PunchOutSession PunchOutSession { get; set; }
    }
}
