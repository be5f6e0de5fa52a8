/*
 * Pipe input that carries the raw profile-transaction XML to be parsed.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    using Jalnotec.Core.Plugins.Pipelines;

    public class CreatePunchOutProfileTransactionRequestParameter : PipeParameterBase
    {
        public string Xml { get; set; }
    }
}
