/*
 * Outcome of ProfileTransactionRequest: the PunchOutProfileTransactionRequest model and an Xml
 * string.
 */
using Jalnotec.Core.Services;
using Jalnotec.PunchOut.Models;

namespace Jalnotec.PunchOut.Services.Results
{
    public class ProfileTransactionRequestResult : ResultBase
    {
        public PunchOutProfileTransactionRequest PunchOutProfileTransactionRequest { get; set; }

        public string Xml { get; set; }
    }
}
