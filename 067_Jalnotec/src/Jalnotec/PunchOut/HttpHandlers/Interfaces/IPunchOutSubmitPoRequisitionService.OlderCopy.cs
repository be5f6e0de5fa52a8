/*
 * Declares handling of a requisition request given a mode, returning a string.
 */
namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutSubmitPoRequisitionService
    {
        string HandlePoRequisitionRequest(string mode);
    }
}
