/*
 * Declares operations on a punch-out order request: one returns a string id read from the request,
 * two add or remove an outgoing item, and two attach extrinsic records.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.EntityUtilities
{
    public interface IPunchOutOrderRequestUtilities : IDependency
    {
        string GetSupplierAuxilliartPartId(PunchOutOrderRequest punchOutOrderRequest);

        void AddPunchOutSessionItemOut(PunchOutOrderRequest punchOutOrderRequest, PunchOutOrderRequestItemOut punchOutOrderRequestItemOut);

        void RemovePunchOutSessionItemOut(PunchOutOrderRequest punchOutOrderRequest, PunchOutOrderRequestItemOut punchOutOrderRequestItemOut);

        void AddPunchOutOrderRequestExtrisic(PunchOutOrderRequest punchOutOrderRequest, PunchOutOrderRequestExtrinsic orderRequestExtrinsic);

        /// <summary>
        /// Takes the outgoing item rather than the request, so the extrinsic is attached to that
        /// one line.
        /// </summary>
        void AddPunchOutOrderRequestItemOutExtrinsic(PunchOutOrderRequestItemOut punchOutOrderRequestItemOut, PunchOutOrderRequestItemOutExtrinsic punchOutOrderRequestItemOutExtrinsic);
    }
}
