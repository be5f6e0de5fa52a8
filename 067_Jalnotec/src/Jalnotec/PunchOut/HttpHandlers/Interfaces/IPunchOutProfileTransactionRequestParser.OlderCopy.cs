/*
 * Builds a PunchOutProfileTransactionRequest entity from raw profile transaction XML text.
 */
namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    using Jalnotec.Data.Entities;

    public interface IPunchOutProfileTransactionRequestParser
    {
        PunchOutProfileTransactionRequest CreateProfileTransactionRequestFromXml(string xmlRequest);
    }
}
