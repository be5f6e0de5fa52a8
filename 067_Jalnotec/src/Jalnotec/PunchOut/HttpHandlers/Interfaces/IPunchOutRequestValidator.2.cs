using JalnoTec.Model.Interfaces;

namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutRequestValidator
    {
        /// <summary>
        /// Checks credentials on any message type that implements IPunchOutValidatable.
        /// </summary>
        PunchOutValidationResult ValidateRequest(IPunchOutValidatable credentials);
    }
}
