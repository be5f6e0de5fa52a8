/*
 * Validates credentials given as IPunchOutValidatable and returns a PunchOutValidationResult.
 */
using Jalnotec.Core.Interfaces.Plugins.PunchOut;

namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutRequestValidator
    {
        PunchOutValidationResult ValidateRequest(IPunchOutValidatable credentials);
    }
}
