/*
 * Answers whether a raw order request XML string is valid.
 */
namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutOrderRequestMessageFormatValidator
    {
        bool IsValidRequest(string xml);
    }
}
