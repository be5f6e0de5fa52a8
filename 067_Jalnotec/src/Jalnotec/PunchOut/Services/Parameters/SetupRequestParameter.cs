/*
 * Service input that carries the raw XML text of a setup request.
 */
namespace Jalnotec.PunchOut.Services.Parameters
{
    using Jalnotec.Core.Services;

    public class SetupRequestParameter : ParameterBase
    {
        public string Xml { get; set; }
    }
}
