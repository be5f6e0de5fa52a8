/*
 * Contract that reports whether raw order-request XML text has an accepted format.
 */
namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutOrderRequestMessageFormatValidator
    {
        bool IsValidRequest(string xml);
    }
}
