/*
 * Declares string-returning builders for setup and profile-transaction success or error responses,
 * order-request responses and requisition messages; most of them also take a domain.
 */
using Jalnotec.Data.Entities;

namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutProviderMessageFactory
    {
        string CreateSetupRequestSuccessResponse(string returnUrl, string domain);
        string CreateSetupRequestCreateErrorResponse(string error, string domain);
        /// <summary>
        /// This is the only builder here that takes a PunchOutSession instead of a domain.
        /// </summary>
        string CreatePoRequisitionMessage(PunchOutSession punchOutSession);
        string CreateOrderRequestResponse(string statusCode, string message, string domain);
        string CreateProfileTransactionSuccessResponse(string domain);
        string CreateProfileTransactionErrorResponse(string message, string domain);
    }
}
