/*
 * Result codes for punch-out messages; the explicit values make (int)Success 200 and (int)Error
 * 500.
 */
namespace JalnoTec.PunchOut.HttpHandlers
{
    public enum PunchOutMessageResultCode
    {
        
        Success = 200,
        Error = 500
    }
}
