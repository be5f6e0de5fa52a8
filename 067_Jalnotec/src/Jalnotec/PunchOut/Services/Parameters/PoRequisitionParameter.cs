/*
 * Service input that carries a punch-out session mode as a string.
 */
namespace Jalnotec.PunchOut.Services.Parameters
{
    using Jalnotec.Core.Services;

    public class PoRequisitionParameter : ParameterBase
    {
        public string PunchOutSessionMode { get; set; }
    }
}
