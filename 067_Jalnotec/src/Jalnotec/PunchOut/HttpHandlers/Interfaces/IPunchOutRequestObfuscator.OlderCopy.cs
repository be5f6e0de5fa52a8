/*
 * Declares one method that maps a cXml string to another string.
 */
namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutRequestObfuscator
    {
        string Obfuscate(string cXml);
    }
}
