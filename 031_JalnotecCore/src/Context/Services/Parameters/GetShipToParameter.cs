/*
 * Bundles the inputs of a ship-to request: the required unit of work and website, plus an optional
 * user profile, bill-to customer, ship-to ids from a cookie and from the query, and a
 * signature-verified flag.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Core.Context.Services.Parameters
{
    public class GetShipToParameter
    {
        public GetShipToParameter(
            IUnitOfWork unitOfWork,
            IWebsite website,
            UserProfile userProfile = null,
            Customer billTo = null,
            Guid? cookieShipToId = null,
            Guid? queryShipToId = null,
            bool signatureVerified = false)
        {
            UnitOfWork = unitOfWork;
            Website = website;
            UserProfile = userProfile;
            BillTo = billTo;
            CookieShipToId = cookieShipToId;
            QueryShipToId = queryShipToId;
            SignatureVerified = signatureVerified;
        }

        public IUnitOfWork UnitOfWork { get; set; }

        public IWebsite Website { get; set; }

        /// <summary>
        /// Typed as the concrete UserProfile entity, unlike the IUserProfile interface that the
        /// bill-to parameter takes.
        /// </summary>
        public UserProfile UserProfile { get; set; }

        public Customer BillTo { get; set; }

        public Guid? CookieShipToId { get; set; }

        public Guid? QueryShipToId { get; set; }

        public bool SignatureVerified { get; set; }
    }
}
