/*
 * Defines filters that give a yes or no decision for content through Execute. Each filter also
 * carries a name, a page type, required roles and an optional predicate. AuthorizationFilter needs
 * a signed-in profile, at least one of the required roles when any are listed, and the predicate
 * if one is set. BaseFilter only runs its predicate. PunchoutFilter passes every time. The Filter
 * enum names these three kinds.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.WebFramework.Content.Filters
{
    public abstract class AbstractFilter
    {
        /// <summary>
        /// A HashSet, so adding the same role twice through RequiredRoles keeps a single entry.
        /// </summary>
        private readonly HashSet<string> requiredRoles;

        protected AbstractFilter()
        {
            this.requiredRoles = new HashSet<string>();
        }

        public ICollection<string> RequiredRoles
        {
            get { return this.requiredRoles; }
        }

        public Type PageType { get; set; }

        public string FilterName { get; set; }

        public abstract bool Execute(IContentContextProvider contextProvider);

        public Func<bool> Predicate { get; set; }
    }

    public class AuthorizationFilter : AbstractFilter, IActionableFilter
    {
        public AuthorizationFilter(Func<bool> predicate)
        {
            this.Predicate = predicate;
            this.FilterName = "IsAuthorized";
        }

        public override bool Execute(IContentContextProvider contextProvider)
        {
            if (contextProvider.CurrentUserProfile == null)
            {
                return false;
            }

            // With no roles listed, any signed-in profile passes and the predicate is not
            // consulted.
            if (!this.RequiredRoles.Any())
            {
                return true;
            }

            var hasRole = false;

            // Holding any one of the listed roles is enough; the loop stops at the first match.
            foreach (var requiredRole in this.RequiredRoles)
            {
                // The profile's roles are the admin context's (the context that gives CurrentUserProfile).
                if (!Jalnotec.Common.Dependencies.DependencyLocator.Current.GetInstance<Jalnotec.Core.Context.IAdminContext>().IsUserInRole(requiredRole))
                    continue;

                hasRole = true;
                break;
            }

            // When a predicate is set, it must pass in addition to the role check.
            var result = hasRole && (this.Predicate == null || this.Predicate());
            hasRole = result;

            return result;
        }
    }

	public class BaseFilter : AbstractFilter, IActionableFilter
	{
	    public BaseFilter(Func<bool> predicate)
		{
			this.Predicate = predicate;
		}

		public override bool Execute(IContentContextProvider contextProvider)
		{
		    // The predicate is invoked unconditionally, so a filter built with a null predicate
		    // throws NullReferenceException here.
		    return this.Predicate.Invoke();
		}
	}

    public class PunchoutFilter : AbstractFilter, IActionableFilter
    {
        public override bool Execute(IContentContextProvider contextProvider)
        {
            return true;
        }
    }

    public enum Filter
    {
        BaseFilter,
        AuthorizeFilter,
        PunchoutFilter
    }
}
