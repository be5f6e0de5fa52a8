/*
 * Result an admin action returns: follow-up actions, an optional message, and an entity id for
 * navigation.
 */
namespace Jalnotec.Admin.AdminActions
{
    using System;
    using System.Collections.Generic;

    public class AdminActionReturnModel
    {
        public Guid NavigateToEntityId { get; set; }

        /// <summary>
        /// Starts as an empty list, so callers can add actions without a null check.
        /// </summary>
        public IList<AdminActionReturnAction> Actions { get; set; } = new List<AdminActionReturnAction>();

        public string Message { get; set; }
    }
}
