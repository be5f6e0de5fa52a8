/*
 * Declares helpers for a PunchOutOrderRequest: reading the value of GetSupplierAuxilliartPartId,
 * adding and removing item-out entries, and attaching extrinsic values to the request or to one
 * item-out.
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
        /// Takes the item-out rather than the request, so this extrinsic is attached at item level.
        /// </summary>
        void AddPunchOutOrderRequestItemOutExtrinsic(PunchOutOrderRequestItemOut punchOutOrderRequestItemOut, PunchOutOrderRequestItemOutExtrinsic punchOutOrderRequestItemOutExtrinsic);
    }
}
