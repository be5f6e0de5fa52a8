/*
 * Contract that produces a payload string for a given domain.
 */
namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPayloadGenerator
    {
        string GeneratePayload(string domain);
    }
}
