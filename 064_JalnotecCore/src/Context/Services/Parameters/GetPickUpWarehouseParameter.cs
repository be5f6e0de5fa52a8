/*
 * Bundles the inputs for looking up a pick-up warehouse: a unit of work, the website, and an
 * optional user profile, ship-to customer and warehouse id taken from a cookie.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using System;

namespace Jalnotec.Core.Context.Services.Parameters
{
    public class GetPickUpWarehouseParameter
    {
        /// <summary>
        /// Only unitOfWork and website are required; the other arguments default to null and are
        /// stored unchanged.
        /// </summary>
        public GetPickUpWarehouseParameter(IUnitOfWork unitOfWork, IWebsite website, UserProfile userProfile = null, Customer shipTo = null, Guid? cookiePickUpWarehouseId = null)
        {
            UnitOfWork = unitOfWork;
            Website = website;
            UserProfile = userProfile;
            ShipTo = shipTo;
            CookiePickUpWarehouseId = cookiePickUpWarehouseId;
        }

        /// <summary>
        /// Gets or sets the unit of work.
        /// </summary>
        /// <value>
        /// The unit of work.
        /// </value>
        public IUnitOfWork UnitOfWork { get; set; }
        public IWebsite Website { get; set; }
        public UserProfile UserProfile { get; set; }
        public Customer ShipTo { get; set; }
        public Guid? CookiePickUpWarehouseId { get; set; }
    }
}
