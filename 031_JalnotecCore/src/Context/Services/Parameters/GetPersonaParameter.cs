/*
 * Bundles the inputs of a persona request: the required unit of work and website, plus an optional
 * user profile, bill-to and ship-to customers, persona text from the query string, persona ids
 * from a cookie, client IP, path and an admin user profile.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Core.Context.Services.Parameters
{
    public class GetPersonaParameter
    {
        /// <summary>
        /// Every argument after website defaults to null, so callers pass only the sources they
        /// have; all properties stay settable afterwards.
        /// </summary>
        public GetPersonaParameter(
            IUnitOfWork unitOfWork, 
            IWebsite website, 
            IUserProfile userProfile = null, 
            Customer billTo = null, 
            Customer shipTo = null, 
            string queryStringPersona = null, 
            ICollection<Guid> cookiePersona = null, 
            string clientIp = null, 
            string path = null, 
            AdminUserProfile adminUserProfile = null)
        {
            UnitOfWork = unitOfWork;
            Website = website;
            UserProfile = userProfile;
            BillTo = billTo;
            ShipTo = shipTo;
            QueryStringPersona = queryStringPersona;
            CookiePersona = cookiePersona;
            ClientIp = clientIp;
            Path = path;
            AdminUserProfile = adminUserProfile;
        }

        public IUnitOfWork UnitOfWork { get; set; }

        public IWebsite Website { get; set; }

        public IUserProfile UserProfile { get; set; }

        public Customer BillTo { get; set; }

        public Customer ShipTo { get; set; }

        public string QueryStringPersona { get; set; }

        /// <summary>
        /// Holds a collection of ids, whereas the query-string persona arrives as a single string.
        /// </summary>
        public ICollection<Guid> CookiePersona { get; set; }

        public string ClientIp { get; set; }

        public string Path { get; set; }

        public AdminUserProfile AdminUserProfile { get; set; }
    }
}
