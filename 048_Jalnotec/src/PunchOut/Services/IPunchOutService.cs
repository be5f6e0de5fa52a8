using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Results;

namespace Jalnotec.PunchOut.Services
{
    /// <summary>
    /// An implementation of the service that gets and updates punch out info.
    /// </summary>
    /// <remarks>
    /// This class is hooked into <see cref="T:Jalnotec.Core.Interfaces.Dependency.IDependency" />.
    /// </remarks>
    [DependencyInterceptable]
    public interface IPunchOutService : IDependency
    {
        /// <summary>
        /// Takes a setup request and creates a customer order and session for it.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>The result of this service call.</returns>
        SetupRequestResult SetupRequest(SetupRequestParameter parameter);

        /// <summary>
        /// Ends the session and creates an ItemOut XML to send back to the originating system from the associated customer order.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>The result of this service call.</returns>
        SessionRequestResult SessionRequest(SessionRequestParameter parameter);

        /// <summary>
        /// Takes a request to profile transaction and creates a customer order and session for it.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>The result of this service call.</returns>
        ProfileTransactionRequestResult ProfileTransactionRequest(ProfileTransactionRequestParameter parameter);

        /// <summary>
        /// Takes a PO requisition and creates a customer order and session for it.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>The result of this service call.</returns>
        PoRequisitionResult PoRequisition(PoRequisitionParameter parameter);

        /// <summary>
        /// Takes an order request and creates a customer order and session for it.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>The result of this service call.</returns>
        OrderRequestResult OrderRequest(OrderRequestParameter parameter);
    }
}
