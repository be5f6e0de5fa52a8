/*
 * Service input that carries the raw XML text of an order request.
 */
namespace Jalnotec.PunchOut.Services.Parameters
{
    using Jalnotec.Core.Services;

    public class OrderRequestParameter : ParameterBase
    {
        public string Xml { get; set; }
    }
}
