/*
 * Keeps two-way links between a punch-out order request and its child records: item-outs and
 * request extrinsics hang off the request, and item-out extrinsics hang off an item-out. Each add
 * method is a no-op when the collection already contains the child; otherwise it points the child
 * back at its parent and then adds it. Removal only takes the item-out out of the request's
 * collection.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.EntityUtilities
{
    public class PunchOutOrderRequestUtilities : EntityUtilities<PunchOutOrderRequest>, IPunchOutOrderRequestUtilities
    {
        #region Constructors

        public PunchOutOrderRequestUtilities(IUnitOfWorkFactory unitOfWorkFactory)
            : base(unitOfWorkFactory)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets and returns the supplier part auxiliary id of the first item out.
        /// </summary>
        /// <param name="punchOutOrderRequest">The current punch out order request.</param>
        public virtual string GetSupplierAuxilliartPartId(PunchOutOrderRequest punchOutOrderRequest)
        {
            // An empty collection yields an empty string rather than throwing from First(). With
            // two items, the first in the collection's enumeration order supplies the value, which
            // may itself be null.
            return punchOutOrderRequest.PunchOutOrderRequestItemOuts.Count.Equals(0) ? string.Empty :
                punchOutOrderRequest.PunchOutOrderRequestItemOuts.First().SupplierPartAuxiliaryId;
        }

        /// <summary>
        /// Adds the punch out session item out to the punch out order request.
        /// </summary>
        /// <param name="punchOutOrderRequest">The current punch out order request.</param>
        /// <param name="punchOutOrderRequestItemOut">The punch out order request item out.</param>
        public virtual void AddPunchOutSessionItemOut(PunchOutOrderRequest punchOutOrderRequest, PunchOutOrderRequestItemOut punchOutOrderRequestItemOut)
        {
            // The duplicate check relies on the collection's Contains, so calling this twice with
            // the same item leaves a single entry and an unchanged back reference.
            if (punchOutOrderRequest.PunchOutOrderRequestItemOuts.Contains(punchOutOrderRequestItemOut))
            {
                return;
            }

            punchOutOrderRequestItemOut.PunchOutOrderRequest = punchOutOrderRequest;
            punchOutOrderRequest.PunchOutOrderRequestItemOuts.Add(punchOutOrderRequestItemOut);
        }

        public virtual void RemovePunchOutSessionItemOut(PunchOutOrderRequest punchOutOrderRequest, PunchOutOrderRequestItemOut punchOutOrderRequestItemOut)
        {
            // Removing an item that is not present does nothing. The removed item keeps its
            // PunchOutOrderRequest reference, because only the collection is changed.
            if (!punchOutOrderRequest.PunchOutOrderRequestItemOuts.Contains(punchOutOrderRequestItemOut))
            {
                return;
            }

            punchOutOrderRequest.PunchOutOrderRequestItemOuts.Remove(punchOutOrderRequestItemOut);
        }

        public virtual void AddPunchOutOrderRequestExtrisic(PunchOutOrderRequest punchOutOrderRequest, PunchOutOrderRequestExtrinsic orderRequestExtrinsic)
        {
            if (punchOutOrderRequest.PunchOutOrderRequestExtrinsics.Contains(orderRequestExtrinsic))
            {
                return;
            }

            orderRequestExtrinsic.PunchOutOrderRequest = punchOutOrderRequest;
            punchOutOrderRequest.PunchOutOrderRequestExtrinsics.Add(orderRequestExtrinsic);
        }

        /// <summary>
        /// The extrinsic is linked to the item-out passed in, not to any order request.
        /// </summary>
        public virtual void AddPunchOutOrderRequestItemOutExtrinsic(PunchOutOrderRequestItemOut punchOutOrderRequestItemOut, PunchOutOrderRequestItemOutExtrinsic punchOutOrderRequestItemOutExtrinsic)
        {
            if (punchOutOrderRequestItemOut.PunchOutOrderRequestItemOutExtrinsics.Contains(punchOutOrderRequestItemOutExtrinsic))
            {
                return;
            }

            punchOutOrderRequestItemOutExtrinsic.PunchOutOrderRequestItemOut = punchOutOrderRequestItemOut;
            punchOutOrderRequestItemOut.PunchOutOrderRequestItemOutExtrinsics.Add(punchOutOrderRequestItemOutExtrinsic);
        }

        #endregion
    }
}
