/*
 * Declares a validator that checks an IPunchOutValidatable and returns a PunchOutValidationResult.
 */
using Jalnotec.Core.Interfaces.Data;

namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutRequestValidator
    {
        PunchOutValidationResult ValidateRequest(IPunchOutValidatable credentials);
    }
}
