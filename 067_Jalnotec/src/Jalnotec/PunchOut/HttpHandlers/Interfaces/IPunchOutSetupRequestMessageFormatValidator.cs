/*
 * Answers whether a raw setup request XML string is valid.
 */
namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutSetupRequestMessageFormatValidator
    {
        bool IsValidRequest(string xml);
    }
}
