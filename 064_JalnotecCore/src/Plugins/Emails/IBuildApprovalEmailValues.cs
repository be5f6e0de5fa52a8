/*
 * Builds the To list of an order approval email from a customer order id.
 */
using Jalnotec.Core.Interfaces.Dependency;
using System;
using System.Collections.Generic;

namespace Jalnotec.Core.Plugins.Emails
{
    public interface IBuildApprovalEmailValues : IDependency, IExtension
    {
        List<string> BuildOrderApprovalEmailToList(Guid customerOrderId);
    }
}
