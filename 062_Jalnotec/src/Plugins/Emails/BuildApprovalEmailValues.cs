using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Emails;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.Emails
{
    /// <summary>
    /// The addresses the order approval email goes to (written from its caller, 004's SendApprovalEmail):
    /// the approver the cart was sent to, else the approver of the user who placed it; none when neither
    /// has an email address.
    /// </summary>
    public class BuildApprovalEmailValues : IBuildApprovalEmailValues
    {
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        public BuildApprovalEmailValues(IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.unitOfWorkFactory = unitOfWorkFactory;
        }

        public List<string> BuildOrderApprovalEmailToList(Guid customerOrderId)
        {
            var order = this.unitOfWorkFactory.GetUnitOfWork().GetRepository<CustomerOrder>().Get(customerOrderId);
            var approver = order?.ApproverUserProfile ?? order?.PlacedByUserProfile?.ApproverUserProfile;
            return string.IsNullOrWhiteSpace(approver?.Email) ? new List<string>() : new List<string> { approver.Email };
        }
    }
}
