/*
 * Handles a requisition submit for a given mode string, returning a string.
 */
namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutSubmitPoRequisitionService
    {
        string HandlePoRequisitionRequest(string mode);
    }
}
