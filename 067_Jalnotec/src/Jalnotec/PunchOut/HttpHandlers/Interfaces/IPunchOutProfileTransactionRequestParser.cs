/*
 * Parses profile transaction XML into a PunchOutProfileTransactionRequest model.
 */
using Jalnotec.PunchOut.HttpHandlers.Models;

namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutProfileTransactionRequestParser
    {
        PunchOutProfileTransactionRequest CreateProfileTransactionRequestFromXml(string xmlRequest);
    }
}
