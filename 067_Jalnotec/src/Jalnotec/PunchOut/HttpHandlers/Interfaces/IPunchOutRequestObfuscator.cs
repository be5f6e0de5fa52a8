/*
 * Turns a cXML string into another string; the mapping is left to implementations.
 */
namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutRequestObfuscator
    {
        string Obfuscate(string cXml);
    }
}
