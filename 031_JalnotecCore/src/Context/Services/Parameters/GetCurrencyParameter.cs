/*
 * Bundles the inputs of a currency request: the required unit of work and website, plus an
 * optional currency code from the query string, currency id from a cookie, user profile, bill-to
 * and ship-to customers, and a reviewer flag.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Core.Context.Services.Parameters
{
    public class GetCurrencyParameter
    {
        /// <summary>
        /// Each optional argument defaults to null or false; note that the query-string source
        /// arrives as a code in text, while the cookie source arrives as an id.
        /// </summary>
        public GetCurrencyParameter(
            IUnitOfWork unitOfWork,
            IWebsite website,
            string queryStringCurrencyCode = null,
            Guid? cookieCurrencyId = null,
            IUserProfile userProfile = null,
            Customer billTo = null,
            Customer shipTo = null,
            bool isReviewer = false)
        {
            UnitOfWork = unitOfWork;
            Website = website;
            QueryStringCurrencyCode = queryStringCurrencyCode;
            CookieCurrencyId = cookieCurrencyId;
            UserProfile = userProfile;
            BillTo = billTo;
            ShipTo = shipTo;
            IsReviewer = isReviewer;
        }

        public IUnitOfWork UnitOfWork { get; set; }

        public IWebsite Website { get; set; }

        public string QueryStringCurrencyCode { get; set; }

        public Guid? CookieCurrencyId { get; set; }

        public IUserProfile UserProfile { get; set; }

        public Customer BillTo { get; set; }

        public Customer ShipTo { get; set; }

        public bool IsReviewer { get; set; }
    }
}
