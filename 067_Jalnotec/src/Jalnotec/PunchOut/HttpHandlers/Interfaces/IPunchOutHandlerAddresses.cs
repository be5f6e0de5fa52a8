/*
 * Exposes the endpoint addresses for setup, session, requisition submit, cancel, order request,
 * inspect-and-edit and profile transactions, plus the punch-out session home page.
 */
namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutHandlerAddresses
    {
        string SetupRequestAddress { get; }

        string SessionRequestAddress { get; }

        string SubmitPoRequisitionAddress { get; }

        string CancelPunchOutSessionAddress { get; }

        string OrderRequestAddress { get; }

        string InspectAndEditAddress { get; }

        string ProfileTransactionAddress { get; }

        string GetPunchOutSessionHomePage();
    }
}
