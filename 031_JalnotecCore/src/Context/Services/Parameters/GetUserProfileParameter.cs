/*
 * Bundles the inputs of a user-profile request, identified either by user name, which is marked
 * obsolete, or by user id.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Core.Context.Services.Parameters
{
    public class GetUserProfileParameter
    {
        [Obsolete("Use GetUserProfileParameter(IUnitOfWork, IWebsite, Guid) instead.")]
        public GetUserProfileParameter(IUnitOfWork unitOfWork, IWebsite website, string userName = null)
        {
            UnitOfWork = unitOfWork;
            Website = website;
            UserName = userName;
        }

        /// <summary>
        /// This is the constructor to use; a null userId is stored as passed.
        /// </summary>
        public GetUserProfileParameter(IUnitOfWork unitOfWork, IWebsite website, Guid? userId)
        {
            UnitOfWork = unitOfWork;
            Website = website;
            UserId = userId;
        }

        public IUnitOfWork UnitOfWork { get; set; }

        public IWebsite Website { get; set; }

        [Obsolete("Use UserId instead.")]
        public string UserName { get; set; }

        public Guid? UserId { get; set; }

        /// <summary>
        /// Neither constructor sets this, so it stays false unless a caller assigns it.
        /// </summary>
        public bool IsSiteContext { get; set; }
    }
}
