/*
 * Customer repository contract for bill-to and ship-to customers, scoped by user profile Guid and
 * often by website. The available bill-to and ship-to queries each return IQueryable<Customer> and
 * have a matching count method returning int. Single-customer lookups go by number, by number and
 * sequence, or by default. Ship-to members take the bill-to Customer as their first argument.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface ICustomerRepository : IRepository<Customer>
    {
        IQueryable<Customer> GetAssignedBillTos(Guid userProfileId);

        IQueryable<Customer> GetAvailableBillTos(IWebsite website, Guid userProfileId);

        /// <summary>
        /// Unlike GetAvailableBillTos, this takes the whole IUserProfile rather than its Guid.
        /// </summary>
        int GetAvailableBillToCount(IWebsite website, IUserProfile userProfile);

        IQueryable<Customer> GetAssignedShipTos(Customer billTo, Guid userProfileId);

        IQueryable<Customer> GetAvailableShipTos(Customer billTo, Guid userProfileId, Guid websiteId);

        int GetAvailableShipToCount(Customer billTo, Guid userProfileId, Guid websiteId);

        Customer GetBillToByNumber(string customerNumber);

        Customer GetByNumberSequence(string customerNumber, string customerSequence);

        Customer GetDefaultBillTo(IWebsite website, Guid userProfileId);

        Customer GetDefaultBillToFromAssignedBillTos(IWebsite website, Guid userProfileId);

        Customer GetDefaultShipTo(Customer billTo, Guid userProfileId, Guid websiteId);

        void AddShipTo(Customer billTo, Customer shipTo);
    }
}
