/*
 * Declares a check that reports whether an XML string is a valid request.
 */
namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutSetupRequestMessageFormatValidator
    {
        bool IsValidRequest( string xml );
    }
}
