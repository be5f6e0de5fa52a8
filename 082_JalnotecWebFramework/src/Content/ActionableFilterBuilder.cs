/*
 * Collects deferred property assignments on a fluent builder and applies them, in call order, to a
 * filter created at Build time. Each With, For or Requires call queues an action and returns the
 * same builder so that calls chain. Build then picks the concrete filter class from the Filter
 * value, passes the condition to its constructor, and replays every queued action on the new
 * filter.
 */
using System;
using System.Collections.Generic;
using Jalnotec.WebFramework.Content.Filters;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.WebFramework.Content
{
    public class ActionableFilterBuilder
    {
        /// <summary>
        /// Queued setters are replayed in the order they were added. A later WithFilterName or
        /// ForPage call therefore overwrites an earlier one, while each RequiresRole call adds
        /// another role.
        /// </summary>
        private readonly List<Action<IActionableFilter>> builderActions;

        public ActionableFilterBuilder()
        {
            builderActions = new List<Action<IActionableFilter>>();
        }

        public static ActionableFilterBuilder CreateBuilder()
        {
            return new ActionableFilterBuilder();
        }

        public ActionableFilterBuilder WithFilterName(string filterName)
        {
            builderActions.Add(f => { f.FilterName = filterName; });
            return this;
        }

        public ActionableFilterBuilder ForPage(Type pageType)
        {
            builderActions.Add(p => { p.PageType = pageType; });
            return this;
        }

        public ActionableFilterBuilder Or()
        {
            return this;
        }

        public ActionableFilterBuilder And()
        {
            return this;
        }

        public ActionableFilterBuilder RequiresRole(string role)
        {
            builderActions.Add(n => n.RequiredRoles.Add(role));
            return this;
        }

        /// <summary>
        /// Build the Actionable Filter with a base implementation and a specified conditional.
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public IActionableFilter Build(Filter filter = Filter.BaseFilter, Func<bool> condition = null)
        {
            IActionableFilter actionableFilter = null;

            switch (filter)
            {
                case Filter.BaseFilter:
                    actionableFilter = new BaseFilter(condition);
                    break;
                case Filter.AuthorizeFilter:
                    actionableFilter = new AuthorizationFilter(condition);
                    break;                
                default:
                    break;
            }

            // The actions run against the newly constructed filter, so the builder's values are
            // applied on top of whatever that constructor set.
            builderActions.ForEach(builderAction => builderAction.Invoke(actionableFilter));

            return actionableFilter;
        }
    }
}
