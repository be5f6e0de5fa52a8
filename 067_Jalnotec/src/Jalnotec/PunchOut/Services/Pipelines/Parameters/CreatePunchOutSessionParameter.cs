/*
 * Pipe input that carries the raw XML used to create a session.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    using Jalnotec.Core.Plugins.Pipelines;

    public class CreatePunchOutSessionParameter : PipeParameterBase
    {
        public string Xml { get; set; }
    }
}
