/*
 * Supplies the handler address paths and the session home page; the setup service appends
 * SessionRequestAddress to the domain, then "?ps=" and the session Id.
 */
namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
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
