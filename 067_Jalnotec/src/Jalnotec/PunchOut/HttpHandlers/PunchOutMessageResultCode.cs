/*
 * Two result codes, Success as 200 and Error as 500, so casting one to int yields that number.
 */
namespace Jalnotec.PunchOut.HttpHandlers
{
    public enum PunchOutMessageResultCode
    {
        Success = 200,
        Error = 500
    }
}
