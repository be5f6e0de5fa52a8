/*
 * Builds a string payload for a given domain name.
 */
namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPayloadGenerator
    {
        string GeneratePayload(string domain);
    }
}
