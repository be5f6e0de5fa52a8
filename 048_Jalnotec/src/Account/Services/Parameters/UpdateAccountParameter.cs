/*
 * Account update request that adds an optional Id and a default-customer choice to the inherited
 * account fields.
 */
using System;

namespace Jalnotec.Account.Services.Parameters
{
    public class UpdateAccountParameter : AccountParameterBase
    {
        public Guid? Id { get; set; }

        public bool SetDefaultCustomer { get; set; }

        public Guid? DefaultCustomerId { get; set; }
    }
}
