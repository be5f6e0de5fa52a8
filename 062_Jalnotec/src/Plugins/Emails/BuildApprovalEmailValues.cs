using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Emails;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.Emails
{
    /// <summary>
    /// The recipients of an order's approval email, written from its caller: the order's approver,
    /// else the approver of the user who started the order.
    /// </summary>
    public class BuildApprovalEmailValues : IBuildApprovalEmailValues
    {
        private readonly IUnitOfWork unitOfWork;

        public BuildApprovalEmailValues(IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.unitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        public List<string> BuildOrderApprovalEmailToList(Guid customerOrderId)
        {
            var customerOrder = this.unitOfWork.GetRepository<CustomerOrder>().Get(customerOrderId);
            var approver = customerOrder?.ApproverUserProfile ?? customerOrder?.InitiatedByUserProfile?.ApproverUserProfile;
            return BuildEmailValues.Distinct(new[] { approver?.Email });
        }
    }
}
