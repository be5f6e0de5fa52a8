/*
 * Pipe input that carries the raw order-request XML to be parsed.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    using Jalnotec.Core.Plugins.Pipelines;

    public class CreatePunchOutOrderRequestParameter : PipeParameterBase
    {
        public string Xml { get; set; }
    }
}
