/*
 * Checks a user name and password pair, answering with a bool.
 */
namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IMemberShipValidator
    {
       bool ValidateUser(string userName, string password);     
    }
}
