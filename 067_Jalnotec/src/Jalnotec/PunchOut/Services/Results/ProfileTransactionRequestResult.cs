/*
 * Returns the profile transaction request model and an Xml string, which
 * ProfileTransactionRequestMapper copies into its response.
 */
namespace Jalnotec.PunchOut.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.PunchOut.Models;

    public class ProfileTransactionRequestResult : ResultBase
    {
        public PunchOutProfileTransactionRequest PunchOutProfileTransactionRequest { get; set; }

        public string Xml { get; set; }
    }
}
