/*
 * Bundles the inputs of a language request: the required unit of work and website, plus an
 * optional language code from the query string, language id from a cookie, user profile, browser
 * language code and a reviewer flag.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Core.Context.Services.Parameters
{
    public class GetLanguageParameter
    {
        /// <summary>
        /// Only unitOfWork and website are required; sources not supplied stay null, and IsReviewer
        /// stays false.
        /// </summary>
        public GetLanguageParameter(
            IUnitOfWork unitOfWork, 
            IWebsite website, 
            string queryStringLanguageCode = null, 
            Guid? cookieLanguageId = null, 
            IUserProfile userProfile = null, 
            string browserLanguageCode = null, 
            bool isReviewer = false)
        {
            UnitOfWork = unitOfWork;
            Website = website;
            QueryStringLanguageCode = queryStringLanguageCode;
            CookieLanguageId = cookieLanguageId;
            UserProfile = userProfile;
            BrowserLanguageCode = browserLanguageCode;
            IsReviewer = isReviewer;
        }

        public IUnitOfWork UnitOfWork { get; set; }

        public IWebsite Website { get; set; }

        public string QueryStringLanguageCode { get; set; }

        public Guid? CookieLanguageId { get; set; }

        public IUserProfile UserProfile { get; set; }

        public string BrowserLanguageCode { get; set; }

        public bool IsReviewer { get; set; }
    }
}
