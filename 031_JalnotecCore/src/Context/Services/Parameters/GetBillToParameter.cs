/*
 * Bundles the inputs of a bill-to request: the required unit of work and website, plus an optional
 * user profile, bill-to ids from a cookie and from the query, and a flag saying whether a
 * signature was verified.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Core.Context.Services.Parameters
{
    public class GetBillToParameter
    {
        /// <summary>
        /// Optional arguments default to null or false, so callers pass only the sources they have;
        /// every property stays settable afterwards.
        /// </summary>
        public GetBillToParameter(
            IUnitOfWork unitOfWork,
            IWebsite website,
            IUserProfile userProfile = null,
            Guid? cookieBillToId = null,
            Guid? queryBillToId = null,
            bool signatureVerified = false)
        {
            UnitOfWork = unitOfWork;
            Website = website;
            UserProfile = userProfile;
            CookieBillToId = cookieBillToId;
            QueryBillToId = queryBillToId;
            SignatureVerified = signatureVerified;
        }

        public IUnitOfWork UnitOfWork { get; set; }

        public IWebsite Website { get; set; }

        public IUserProfile UserProfile { get; set; }

        public Guid? CookieBillToId { get; set; }

        public Guid? QueryBillToId { get; set; }

        public bool SignatureVerified { get; set; }
    }
}
