/*
 * Holds a request for one account: an optional Id, two flags asking for approvers and roles, and
 * an approver name filter and count.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Account.Services.Parameters
{
    public class GetAccountParameter : ParameterBase
    {
        public Guid? Id { get; set; }

        public bool GetAvailableApprovers { get; set; }

        public bool GetAvailableRoles { get; set; }

        public string ApproversUsernameFilter { get; set; }

        public int? NumberOfApprovers { get; set; }
    }
}
