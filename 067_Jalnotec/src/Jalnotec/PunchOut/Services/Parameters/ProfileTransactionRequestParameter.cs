/*
 * Service input that carries the raw XML text of a profile transaction request.
 */
namespace Jalnotec.PunchOut.Services.Parameters
{
    using Jalnotec.Core.Services;

    public class ProfileTransactionRequestParameter : ParameterBase
    {
        public string Xml { get; set; }
    }
}
