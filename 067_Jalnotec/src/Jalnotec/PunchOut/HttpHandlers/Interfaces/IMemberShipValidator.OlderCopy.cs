/*
 * Contract that checks a user name and password pair, returning a bool.
 */
namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    public interface IMemberShipValidator
    {
        bool ValidateUser(string userName, string password);
    }
}
