/*
 * Answers customer lookups for bill-to and ship-to accounts. The list and count queries are
 * delegated to a pipeline, and each result is checked before its value is returned. The default
 * bill-to and ship-to are chosen from those lists using the user profile's default customer, with
 * the lowest customer number or sequence as the fallback. Direct queries cover lookup by number,
 * by number and sequence, and by natural key. Adding a ship-to links it to a bill-to unless that
 * link already exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline;
using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Parameters;

namespace Jalnotec.Data.Repositories
{
    public class CustomerRepository : Repository<Customer>, ICustomerRepository
    {
        private readonly ICustomerRepositoryPipeline customerRepositoryPipeline;

        public CustomerRepository(ICustomerRepositoryPipeline customerRepositoryPipeline)
        {
            this.customerRepositoryPipeline = customerRepositoryPipeline;
        }

        public virtual IQueryable<Customer> GetAssignedBillTos(Guid userProfileId)
        {
            // Each pipeline-backed method builds a parameter object, runs the pipeline, and passes
            // the result to VerifyResults before reading the result property.
            var customerRepositoryResult = this.customerRepositoryPipeline.GetAssignedBillTos(new GetAssignedBillTosParameter(userProfileId));
            PipelineHelper.VerifyResults(customerRepositoryResult);

            return customerRepositoryResult.AssignedBillTos;
        }

        public virtual IQueryable<Customer> GetAvailableBillTos(IWebsite website, Guid userProfileId)
        {
            var customerRepositoryResult = this.customerRepositoryPipeline.GetAvailableBillTos(new GetAvailableBillTosParameter(website, userProfileId));
            PipelineHelper.VerifyResults(customerRepositoryResult);

            return customerRepositoryResult.AvailableBillTos;
        }

        public virtual int GetAvailableBillToCount(IWebsite website, IUserProfile userProfile)
        {
            var customerRepositoryResult = this.customerRepositoryPipeline.GetAvailableBillToCount(new GetAvailableBillToCountParameter(website, userProfile));
            PipelineHelper.VerifyResults(customerRepositoryResult);

            return customerRepositoryResult.AvailableBillToCount;
        }

        public virtual IQueryable<Customer> GetAssignedShipTos(Customer billTo, Guid userProfileId)
        {
            var customerRepositoryResult = this.customerRepositoryPipeline.GetAssignedShipTos(new GetAssignedShipTosParameter(billTo, userProfileId));
            PipelineHelper.VerifyResults(customerRepositoryResult);

            return customerRepositoryResult.AssignedShipTos;
        }

        public virtual IQueryable<Customer> GetAvailableShipTos(Customer billTo, Guid userProfileId, Guid websiteId)
        {
            // A null bill-to returns an empty query without running the pipeline.
            if (billTo == null)
            {
                return new List<Customer>().AsQueryable();
            }

            var customerRepositoryResult = this.customerRepositoryPipeline.GetAvailableShipTos(new GetAvailableShipTosParameter(billTo, userProfileId));
            PipelineHelper.VerifyResults(customerRepositoryResult);

            return customerRepositoryResult.AvailableShipTos;
        }

        public virtual int GetAvailableShipToCount(Customer billTo, Guid userProfileId, Guid websiteId)
        {
            var customerRepositoryResult = this.customerRepositoryPipeline.GetAvailableShipToCount(new GetAvailableShipToCountParameter(billTo, userProfileId));
            PipelineHelper.VerifyResults(customerRepositoryResult);

            return customerRepositoryResult.AvailableShipToCount;
        }

        public virtual Customer GetBillToByNumber(string customerNumber)
        {
            // A bill-to counts as top level when it has no parent or is its own parent.
            return this.GetTable().FirstOrDefault(c => c.CustomerNumber == customerNumber && c.IsBillTo && (c.ParentId == null || c.ParentId == c.Id));
        }

        public override Customer GetByNaturalKey(params object[] keyValues)
        {
            // A single key value is padded with an empty string as the second value. For example,
            // ("C100") becomes ("C100", "") before the base lookup.
            if (keyValues.Length == 1)
            {
                Array.Resize(ref keyValues, 2);
                keyValues[1] = string.Empty;
            }

            return base.GetByNaturalKey(keyValues);
        }

        public virtual Customer GetByNumberSequence(string customerNumber, string customerSequence)
        {
            return this.GetTable().FirstOrDefault(c => c.CustomerNumber == customerNumber && c.CustomerSequence == customerSequence);
        }

        public virtual Customer GetDefaultBillTo(IWebsite website, Guid userProfileId)
        {
            // The choice among the available bill-tos is made by GetFirstOrDefaultBillTo.
            var availableBillTos = this.GetAvailableBillTos(website, userProfileId);
            return this.GetFirstOrDefaultBillTo(availableBillTos, userProfileId);
        }

        public virtual Customer GetDefaultBillToFromAssignedBillTos(IWebsite website, Guid userProfileId)
        {
            // This uses the same choice as GetDefaultBillTo, but over the assigned bill-tos
            // instead of the available ones.
            var assignedBillTos = this.GetAssignedBillTos(userProfileId);
            return this.GetFirstOrDefaultBillTo(assignedBillTos, userProfileId);
        }

        public virtual Customer GetDefaultShipTo(Customer billTo, Guid userProfileId, Guid websiteId)
        {
            Customer customer = null;
            // Drop-ship addresses are excluded, and ordering by sequence makes the fallback the
            // ship-to with the lowest sequence.
            var shipTos = this.GetAvailableShipTos(billTo, userProfileId, websiteId).Where(o => !o.IsDropShip).OrderBy(x => x.CustomerSequence);
            var userProfile = this.DataProvider.GetById<UserProfile>(userProfileId);
            if (userProfile?.DefaultCustomerId != null)
            {
                // The user's default customer is used only when it is among these ship-tos.
                // Otherwise the first one by sequence is returned, or null when there are none.
                customer = shipTos.FirstOrDefault(m => m.Id == userProfile.DefaultCustomerId);
            }

            return customer ?? shipTos.FirstOrDefault();
        }

        public virtual void AddShipTo(Customer billTo, Customer shipTo)
        {
            // Nothing is inserted when a non-bill-to child of this bill-to already has the
            // ship-to's id.
            if (this.GetTable().Any(x => x.ParentId == billTo.Id && !x.IsBillTo && shipTo.Id == x.Id))
            {
                return;
            }

            // The ship-to is attached to the bill-to before insertion, so it becomes one of that
            // bill-to's children.
            shipTo.ParentId = billTo.Id;
            this.Insert(shipTo);
        }

        protected Customer GetFirstOrDefaultBillTo(IQueryable<Customer> billToList, Guid userProfileId)
        {
            Customer defaultBillTo = null;
            var userProfile = this.DataProvider.GetById<UserProfile>(userProfileId);
            if (userProfile?.DefaultCustomerId != null)
            {
                // The preferred bill-to is the default customer's parent. A default customer
                // without a parent counts only when it is both a bill-to and a ship-to. For
                // example, a ship-to with parent P leads to looking up P in the list.
                var defaultCustomerId = userProfile.DefaultCustomer.ParentId ?? (userProfile.DefaultCustomer.IsBillTo && userProfile.DefaultCustomer.IsShipTo ? userProfile.DefaultCustomerId : null);
                defaultBillTo = defaultCustomerId != null ? billToList.FirstOrDefault(m => m.Id == defaultCustomerId) : null;
            }

            // When no preferred bill-to is found in the list, the one with the lowest customer
            // number is returned, or null for an empty list.
            return defaultBillTo ?? billToList.OrderBy(c => c.CustomerNumber).FirstOrDefault();
        }
    }
}
