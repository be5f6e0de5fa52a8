/*
 * Builds the outgoing message strings: setup success or error, the requisition message for a
 * session, an order response from a status code and message, and profile transaction success or
 * error; every method except the requisition one takes a domain.
 */
using Jalnotec.Core.Interfaces.Extensions;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutProviderMessageFactory
    {
        string CreateSetupRequestSuccessResponse(string returnUrl, string domain);

        string CreateSetupRequestCreateErrorResponse(string error, string domain);

        string CreatePoRequisitionMessage(PunchOutSession punchOutSession);

        string CreateOrderRequestResponse(string statusCode, string message, string domain);

        string CreateProfileTransactionSuccessResponse(string domain);

        string CreateProfileTransactionErrorResponse(string message, string domain);
    }
}
