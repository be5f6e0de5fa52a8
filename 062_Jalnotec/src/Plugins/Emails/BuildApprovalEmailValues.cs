using System;
using System.Collections.Generic;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Emails;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.Emails
{
    /// <summary>
    /// The order approval email's recipients (004's SendApprovalEmail): the email of the approver that the
    /// cart was sent to for approval, none when it has no approver or the approver no email.
    /// </summary>
    public class BuildApprovalEmailValues : IBuildApprovalEmailValues
    {
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;

        public BuildApprovalEmailValues(IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.UnitOfWorkFactory = unitOfWorkFactory;
        }

        public List<string> BuildOrderApprovalEmailToList(Guid customerOrderId)
        {
            var emails = new List<string>();
            var approver = this.UnitOfWorkFactory.GetUnitOfWork().GetRepository<CustomerOrder>().Get(customerOrderId)?.ApproverUserProfile;
            if (approver != null && approver.Email.IsNotBlank())
            {
                emails.Add(approver.Email);
            }

            return emails;
        }
    }
}
